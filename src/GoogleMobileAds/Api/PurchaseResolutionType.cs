namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Members take 0 to 3 in order; add new ones at the end so the existing numbers stay the same.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failed due to error on transaction.
        /// </summary>
        Failure,

        /// <summary>
        /// Successful purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Cancelled due to user action.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Failed due to an invalid productId.
        /// </summary>
        InvalidProduct
    }
}
