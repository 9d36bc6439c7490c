namespace SolvoRio.Common.TableColumns
{
    /// <summary>
    /// Column names of the UserGroup table.
    /// </summary>
    public class UserGroupColumns
    {
        public const string Groupid = "groupid";
        public const string Description = "description";
    }
}
