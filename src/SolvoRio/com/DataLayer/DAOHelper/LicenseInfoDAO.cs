/*
 * Keeps licences in the licenseinfo table: the base class pages the list for the grid,
 * CreateLicenseInfo starts an unsaved licence, Insert gives it the next number and saves it, and
 * the other methods read by number, list the numbers, update or delete. Values are passed in the
 * order of the @p placeholders; createdate is set only by the database on insert.
 */
using System;
using System.Data;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;
using SolvoRio.com.Entity;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    public class LicenseInfoDAO : BaseDAO
    {
        public LicenseInfoDAO()
            : base("SELECT licenseno, custid, appcode, machinecode, status, createdate FROM licenseinfo ORDER BY licenseno")
        {
        }

        /// <summary>
        /// A new licence, not saved yet: it has no number until Insert gives it one.
        /// </summary>
        public static ILicenseInfo CreateLicenseInfo()
        {
            LicenseInfo info = new LicenseInfo();
            // Every new licence starts as NEW; Insert saves whatever status the object carries at
            // that time.
            info.Status = LICENSESTATUS.NEW;
            return info;
        }

        /// <summary>
        /// The stored licence, or null when there is none under that number.
        /// </summary>
        public static ILicenseInfo GetLicenseInfo_ByNo(string licenseno)
        {
            DataTable dt = SqliteHelper.GetDataTable("SELECT * FROM licenseinfo WHERE licenseno = @p0", licenseno);
            if (dt.Rows.Count == 0)
                return null;
            DataRow dr = dt.Rows[0];
            LicenseInfo info = new LicenseInfo();
            info.Licenseno = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Licenseno]);
            info.Custid = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Custid]);
            info.Appcode = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Appcode]);
            info.Machinecode = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Machinecode]);
            info.Status = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Status]);
            // Createdate is kept as the text SQLite stored, not parsed into a date.
            info.Createdate = ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Createdate]);
            return info;
        }

        public static DataTable GetLicenseNoTable()
        {
            return SqliteHelper.GetDataTable("SELECT licenseno FROM licenseinfo ORDER BY licenseno");
        }

        /// <summary>
        /// Saves a new licence under the number after the highest one, and returns that number.
        /// </summary>
        public static string Insert(ILicenseInfo info)
        {
            // Drops the first character of each number, reads the rest as an integer and adds one
            // to the highest; an empty table gives IFNULL 0 + 1 = 1. Example: highest L000041
            // gives 41, so next is 42.
            long next = Convert.ToInt64(SqliteHelper.ExecuteScalar("SELECT IFNULL(MAX(CAST(SUBSTR(licenseno, 2) AS INTEGER)), 0) + 1 FROM licenseinfo"));
            // Pads to six digits, e.g. 42 becomes L000042, and writes it back into info.
            info.Licenseno = "L" + next.ToString("000000");
            // The create date comes from SQLite's local clock and is not copied back into info.
            SqliteHelper.ExecuteNonQuery("INSERT INTO licenseinfo (licenseno, custid, appcode, machinecode, status, createdate) VALUES (@p0, @p1, @p2, @p3, @p4, datetime('now', 'localtime'))",
                info.Licenseno, info.Custid, info.Appcode, info.Machinecode, info.Status);
            return info.Licenseno;
        }

        public static void Update(ILicenseInfo info)
        {
            // The number is only the WHERE key, and createdate is never touched by Update.
            SqliteHelper.ExecuteNonQuery("UPDATE licenseinfo SET custid = @p1, appcode = @p2, machinecode = @p3, status = @p4 WHERE licenseno = @p0",
                info.Licenseno, info.Custid, info.Appcode, info.Machinecode, info.Status);
        }

        public static void Delete(string licenseno)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM licenseinfo WHERE licenseno = @p0", licenseno);
        }
    }
}
