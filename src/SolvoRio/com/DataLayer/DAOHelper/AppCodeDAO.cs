/*
 * Reads and writes the appcode table: the base class pages the list query for the grid, and the
 * static methods fetch one code by key, return the whole list, and insert, update or delete a row.
 * Values are passed in the order of the @p placeholders in each statement.
 */
using System.Data;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;
using SolvoRio.com.Entity;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    public class AppCodeDAO : BaseDAO
    {
        /// <summary>
        /// Shared by the paged grid and GetAppCodeTable, so both show the same columns in the same
        /// order.
        /// </summary>
        private const string LISTSQL = "SELECT appcode, description, productcode, status FROM appcode ORDER BY appcode";

        public AppCodeDAO()
            : base(LISTSQL)
        {
        }

        /// <summary>
        /// The stored app code, or null when there is none.
        /// </summary>
        public static IAppCode GetAppCode_ByID(string appcode)
        {
            DataTable dt = SqliteHelper.GetDataTable("SELECT * FROM appcode WHERE appcode = @p0", appcode);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            AppCode code = new AppCode();
            // Cells are read by column name through ConvertDataRowValue, so a NULL cell becomes a
            // null string, not an error.
            code.Appcode = ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Appcode]);
            code.Description = ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Description]);
            code.Productcode = ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Productcode]);
            code.Status = ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Status]);
            return code;
        }

        public static DataTable GetAppCodeTable()
        {
            return SqliteHelper.GetDataTable(LISTSQL);
        }

        public static void Insert(IAppCode code)
        {
            // All four fields are stored as the object holds them, including whatever status the
            // caller set.
            SqliteHelper.ExecuteNonQuery("INSERT INTO appcode (appcode, description, productcode, status) VALUES (@p0, @p1, @p2, @p3)",
                code.Appcode, code.Description, code.Productcode, code.Status);
        }

        public static void Update(IAppCode code)
        {
            // The key goes in @p0 and appears only in the WHERE, so an app code is never renamed;
            // a code not stored yet updates no row.
            SqliteHelper.ExecuteNonQuery("UPDATE appcode SET description = @p1, productcode = @p2, status = @p3 WHERE appcode = @p0",
                code.Appcode, code.Description, code.Productcode, code.Status);
        }

        public static void Delete(string appcode)
        {
            // An unknown code matches no row, so nothing is removed.
            SqliteHelper.ExecuteNonQuery("DELETE FROM appcode WHERE appcode = @p0", appcode);
        }
    }
}
