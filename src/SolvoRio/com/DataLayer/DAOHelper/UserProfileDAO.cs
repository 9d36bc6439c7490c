/*
 * Reads and writes rows of the userprofile table through SqliteHelper, so every call opens and
 * closes its own connection. The list query handed to BaseDAO leaves the password column out,
 * while the lookup by id maps the whole row, password included, into a UserProfile. Insert and
 * Update write all four fields.
 */
using System.Data;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;
using SolvoRio.com.Entity;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    /// <summary>
    /// The users; the list leaves the passwords out.
    /// </summary>
    public class UserProfileDAO : BaseDAO
    {
        public UserProfileDAO()
            : base("SELECT userid, username, groupid FROM userprofile ORDER BY userid")
        {
        }

        /// <summary>
        /// The stored user, or null when there is none.
        /// </summary>
        public static UserProfile GetUserProfile_ByID(string userid)
        {
            DataTable dt = SqliteHelper.GetDataTable("SELECT * FROM userprofile WHERE userid = @p0", userid);
            // An unknown id gives null rather than an exception, and RAFacade.Logon takes that
            // null as a refused logon.
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            UserProfile profile = new UserProfile();
            profile.Userid = ConvertDataRowValue<string>.Convert(dr[UserProfileColumns.Userid]);
            profile.Username = ConvertDataRowValue<string>.Convert(dr[UserProfileColumns.Username]);
            profile.Password = ConvertDataRowValue<string>.Convert(dr["password"]);
            profile.Groupid = ConvertDataRowValue<string>.Convert(dr[UserProfileColumns.Groupid]);
            return profile;
        }

        public static void Insert(UserProfile profile)
        {
            SqliteHelper.ExecuteNonQuery("INSERT INTO userprofile (userid, username, password, groupid) VALUES (@p0, @p1, @p2, @p3)",
                profile.Userid, profile.Username, profile.Password, profile.Groupid);
        }

        public static void Update(UserProfile profile)
        {
            // The row is found by userid and the other three fields are all rewritten, so a null
            // Password is stored as NULL, because SqliteHelper binds null as DBNull.
            SqliteHelper.ExecuteNonQuery("UPDATE userprofile SET username = @p1, password = @p2, groupid = @p3 WHERE userid = @p0",
                profile.Userid, profile.Username, profile.Password, profile.Groupid);
        }

        public static void Delete(string userid)
        {
            // Only the user row goes; the group and its rights stay as they are.
            SqliteHelper.ExecuteNonQuery("DELETE FROM userprofile WHERE userid = @p0", userid);
        }
    }
}
