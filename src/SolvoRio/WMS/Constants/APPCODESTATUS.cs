namespace SolvoRio.WMS.Constants
{
    /// <summary>
    /// The statuses an app code can have.
    /// </summary>
    public class APPCODESTATUS
    {
        public const string ACTIVE = "Active";
        public const string INACTIVE = "Inactive";
    }
}
