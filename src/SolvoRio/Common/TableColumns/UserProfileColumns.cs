namespace SolvoRio.Common.TableColumns
{
    /// <summary>
    /// Column names of the UserProfile table.
    /// </summary>
    public class UserProfileColumns
    {
        public const string Userid = "userid";
        public const string Username = "username";
        public const string Groupid = "groupid";
    }
}
