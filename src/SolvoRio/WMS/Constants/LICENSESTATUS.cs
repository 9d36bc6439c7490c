namespace SolvoRio.WMS.Constants
{
    /// <summary>
    /// The statuses of a licence: new, activated on a machine, or cancelled.
    /// </summary>
    public class LICENSESTATUS
    {
        public const string NEW = "New";
        public const string ACTIVATED = "Activated";
        public const string CANCELLED = "Cancelled";
    }
}
