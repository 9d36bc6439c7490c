namespace SolvoRio.Common.TableColumns
{
    /// <summary>
    /// Column names of the AppCode table.
    /// </summary>
    public class AppCodeColumns
    {
        public const string Appcode = "appcode";
        public const string Description = "description";
        public const string Productcode = "productcode";
        public const string Status = "status";
    }
}
