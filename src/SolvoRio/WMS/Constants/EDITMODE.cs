namespace SolvoRio.WMS.Constants
{
    /// <summary>
    /// The modes an entry form opens in; each value is what the form's mode label shows.
    /// </summary>
    public class EDITMODE
    {
        public const string ADD = "Add";
        public const string EDIT = "Edit";
        public const string DELETE = "Delete";
        public const string CANCEL = "Cancel";
        public const string VIEW = "View";
        public const string CONFIRM = "Confirm";
        public const string PRINT = "Print";
        public const string UPDATE = "Update";
    }
}
