using System;
using System.Data;
using SolvoRio.com.Datalayer;

namespace SolvoRio.com.Base
{
    /// <summary>
    /// Paging of a list query, shared by the DAOs: pages count from 1, and GetTotalPageNo remembers
    /// the page size that GetDataTable_ByPage then uses.
    /// </summary>
    public abstract class BaseDAO
    {
        private readonly string _listSql;
        private int _pageSize = 20;

        protected BaseDAO(string listSql)
        {
            _listSql = listSql;
        }

        public int GetTotalPageNo(int pageSize)
        {
            _pageSize = pageSize;
            long count = Convert.ToInt64(SqliteHelper.ExecuteScalar("SELECT COUNT(*) FROM (" + _listSql + ")"));
            return (int)((count + pageSize - 1) / pageSize);
        }

        public DataTable GetDataTable_ByPage(int pageno)
        {
            return SqliteHelper.GetDataTable(_listSql + " LIMIT @p0 OFFSET @p1", _pageSize, (pageno - 1) * _pageSize);
        }
    }
}
