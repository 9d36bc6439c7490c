using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    /// <summary>
    /// The reset records: which licence was taken off which machine, when, why and by whom.
    /// </summary>
    public class ResetStatusDAO : BaseDAO
    {
        public ResetStatusDAO()
            : base("SELECT licenseno, machinecode, resetdate, reason, userid FROM resetstatus ORDER BY rowid DESC")
        {
        }

        public static void Insert(string licenseno, string machinecode, string reason, string userid)
        {
            SqliteHelper.ExecuteNonQuery("INSERT INTO resetstatus (licenseno, machinecode, resetdate, reason, userid) VALUES (@p0, @p1, datetime('now', 'localtime'), @p2, @p3)",
                licenseno, machinecode, reason, userid);
        }
    }
}
