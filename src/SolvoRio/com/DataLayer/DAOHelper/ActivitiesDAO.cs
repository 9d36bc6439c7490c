/*
 * Stores one row per licence activation with its machine, local time and method, and lists them
 * newest first for the paged grid; GetActivityCount tells how many activations a licence already
 * has.
 */
using System;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    /// <summary>
    /// The activation records: which licence was activated on which machine, when and how.
    /// </summary>
    public class ActivitiesDAO : BaseDAO
    {
        /// <summary>
        /// Ordering by rowid descending puts the most recently inserted row first.
        /// </summary>
        public ActivitiesDAO()
            : base("SELECT licenseno, machinecode, activatedate, method FROM activities ORDER BY rowid DESC")
        {
        }

        public static void Insert(string licenseno, string machinecode, string method)
        {
            // The activation time comes from SQLite's local clock, not from the caller.
            SqliteHelper.ExecuteNonQuery("INSERT INTO activities (licenseno, machinecode, activatedate, method) VALUES (@p0, @p1, datetime('now', 'localtime'), @p2)",
                licenseno, machinecode, method);
        }

        public static long GetActivityCount(string licenseno)
        {
            return Convert.ToInt64(SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM activities WHERE licenseno = @p0", licenseno));
        }
    }
}
