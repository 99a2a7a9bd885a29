/*
 * Holds cross-scene game state in a lazily created single instance: progress flags per cleaning
 * step, the player's vehicle and decoration choices, and sticker, smiley and add-on positions. It
 * is a plain class, not a component, so its values outlive scene loads and reset only when the app
 * restarts.
 */
using UnityEngine;

public class GameManager
{
	/// <summary>
	/// Created on the first read of Instance and kept for the rest of the run.
	/// </summary>
	private static GameManager instance;

	public Vector3 v_LastPosition = Vector3.zero;//For position of Car
	public Vector3 v_CurrentPosition = Vector3.zero;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime = false;
	public bool b_ratingDialogShown = false;

	//Dirt
	public bool b_OneDirtDone=false;
	public bool b_TwoDirtDone=false;
	public bool b_ThreeDirtDone=false;
	public bool b_FourDirtDone=false;
	public bool b_FiveDirtDone=false;
	public bool b_SixDirtDone=false;
	public bool b_DirstCompleted=false;

	//Tyre 
	public bool b_SecondTyreDone=false;
	public bool b_ThirdTyreDone=false;
	public bool b_FirstTyreDone=false;
	public bool b_AllTyreDone=false;

	//Soap
	public bool b_SoapFirstPos=false;
	public bool b_SoapCompleted=false;
	public bool b_SoapUpdateStopper=false;
	public float f_SoapDummyValue=0f;

	//Water
	public bool b_WaterShowerDone=false;
	public bool b_WaterShowerFirst=false;
	public bool b_WaterCompleted=false;
	public float f_ShowerDummyValue=0f;

	//Towel
	public bool b_TowelDone=false;
	public bool b_TowelCompleted=false;

	//Wiper
	public bool b_ShinerDone=false;
	public bool b_ShinerCompleted=false;

	//Crack
	public bool b_CrackFirstDone=false;
	public bool b_CrackSecondDone=false;
	public bool b_AllCrackDone=false;

	public bool b_ExitDialogEnable=false;
	public bool b_BtnEnabled=false;

	//Finish Scene
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedSticker = 0;
	public int i_SelectedAddon = 0;
	public int i_SelectedLight = 0;
	public int i_SelectedSmiley = 0;
	public int i_SelectedBg = 0;

	public float f_StickerX = 0f;
	public float f_StickerY = 0f;
	public float f_SmileyX = 0f;
	public float f_SmileyY = 0f;
	public float f_AddonX = 0f;
	public float f_AddonY = 0f;

	public int i_SelectedCar=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;

	public string s_DialogObjectName=string.Empty;

	public bool isCarrotEnabled=false;

	/// <summary>
	/// A Unity object reference kept here compares equal to null once its scene unloads, unless
	/// that object is kept alive.
	/// </summary>
	public GameObject HandObject;

	public bool myad=false;

	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	GameManager()
	{
	}

	public static GameManager Instance
	{
		get
		{
			// Lazy creation with no locking; it relies on being read from Unity's main thread.
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
