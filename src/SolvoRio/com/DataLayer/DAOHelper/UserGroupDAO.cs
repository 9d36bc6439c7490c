using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;
using SolvoRio.com.Entity;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    /// <summary>
    /// The user groups and their rights: pairs of a ribbon item Id and an edit mode.
    /// </summary>
    public class UserGroupDAO : BaseDAO
    {
        private const string LISTSQL = "SELECT groupid, description FROM usergroup ORDER BY groupid";

        public UserGroupDAO()
            : base(LISTSQL)
        {
        }

        /// <summary>
        /// The stored group, or null when there is none.
        /// </summary>
        public static UserGroup GetUserGroup_ByID(string groupid)
        {
            DataTable dt = SqliteHelper.GetDataTable("SELECT * FROM usergroup WHERE groupid = @p0", groupid);
            if (dt.Rows.Count == 0)
                return null;
            UserGroup group = new UserGroup();
            group.Groupid = ConvertDataRowValue<string>.Convert(dt.Rows[0][UserGroupColumns.Groupid]);
            group.Description = ConvertDataRowValue<string>.Convert(dt.Rows[0][UserGroupColumns.Description]);
            return group;
        }

        public static DataTable GetUserGroupTable()
        {
            return SqliteHelper.GetDataTable(LISTSQL);
        }

        public static void Insert(UserGroup group)
        {
            SqliteHelper.ExecuteNonQuery("INSERT INTO usergroup (groupid, description) VALUES (@p0, @p1)", group.Groupid, group.Description);
        }

        public static void Update(UserGroup group)
        {
            SqliteHelper.ExecuteNonQuery("UPDATE usergroup SET description = @p1 WHERE groupid = @p0", group.Groupid, group.Description);
        }

        public static void Delete(string groupid)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM groupright WHERE groupid = @p0; DELETE FROM usergroup WHERE groupid = @p0", groupid);
        }

        /// <summary>
        /// The group's rights, as rows of menuid and editmode.
        /// </summary>
        public static DataTable GetRights(string groupid)
        {
            return SqliteHelper.GetDataTable("SELECT menuid, editmode FROM groupright WHERE groupid = @p0", groupid);
        }

        /// <summary>
        /// Replaces the group's rights by the given pairs of ribbon item Id and edit mode, at once.
        /// </summary>
        public static void SaveRights(string groupid, IEnumerable<KeyValuePair<int, string>> rights)
        {
            StringBuilder sql = new StringBuilder("BEGIN; DELETE FROM groupright WHERE groupid = @p0;");
            List<object> values = new List<object>();
            values.Add(groupid);
            foreach (KeyValuePair<int, string> right in rights)
            {
                sql.AppendFormat(" INSERT INTO groupright (groupid, menuid, editmode) VALUES (@p0, @p{0}, @p{1});", values.Count, values.Count + 1);
                values.Add(right.Key);
                values.Add(right.Value);
            }
            sql.Append(" COMMIT;");
            SqliteHelper.ExecuteNonQuery(sql.ToString(), values.ToArray());
        }

        /// <summary>
        /// Whether the group holds the right on the ribbon item in that edit mode; with no edit
        /// mode, whether it holds any right on the item.
        /// </summary>
        public static bool HasRight(string groupid, int menuid, string editMode)
        {
            object count = SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM groupright WHERE groupid = @p0 AND menuid = @p1 AND (@p2 IS NULL OR editmode = @p2)",
                groupid, menuid, editMode);
            return Convert.ToInt64(count) > 0;
        }
    }
}
