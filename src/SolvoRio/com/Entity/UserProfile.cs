namespace SolvoRio.com.Entity
{
    /// <summary>
    /// A user who can log on; the rights are those of the user's group.
    /// </summary>
    public class UserProfile
    {
        public string Userid { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Groupid { get; set; }
    }
}
