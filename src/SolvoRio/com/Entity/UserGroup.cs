/*
 * Holds a user group's id and description, both as plain strings.
 */
namespace SolvoRio.com.Entity
{
    public class UserGroup
    {
        public string Groupid { get; set; }
        public string Description { get; set; }
    }
}
