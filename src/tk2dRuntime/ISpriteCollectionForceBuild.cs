/// <summary>
/// Implement and register this interface to handle updated sprite collections.
/// </summary>
namespace tk2dRuntime
{
	/// <summary>
	/// Rebuild in ForceBuild only for collections that UsesSpriteCollection answered true for.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		/// <returns><c>true</c> if uses sprite collection.</returns>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		
		/// <summary>
		/// When called, the registrant should rebuild data as necessary.
		/// </summary>
		void ForceBuild();
	}
	
}
