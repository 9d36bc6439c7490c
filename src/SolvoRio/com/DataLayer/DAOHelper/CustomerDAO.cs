/*
 * Reads and writes the customer table: the base class pages the list query for the grid, and the
 * static methods fetch one customer by custid, return the whole list, and insert, update or delete
 * a row. Values are passed in the order of the @p placeholders.
 */
using System.Data;
using SolvoRio.com.Base;
using SolvoRio.com.Datalayer;
using SolvoRio.com.Entity;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.com.DataLayer.DAOHelper
{
    public class CustomerDAO : BaseDAO
    {
        /// <summary>
        /// Shared by the paged grid and GetCustomerTable, so both list the same columns sorted by
        /// custid.
        /// </summary>
        private const string LISTSQL = "SELECT custid, name FROM customer ORDER BY custid";

        public CustomerDAO()
            : base(LISTSQL)
        {
        }

        /// <summary>
        /// The stored customer, or null when there is none.
        /// </summary>
        public static Customer GetCustomer_ByID(string custid)
        {
            DataTable dt = SqliteHelper.GetDataTable("SELECT * FROM customer WHERE custid = @p0", custid);
            if (dt.Rows.Count == 0)
                return null;
            Customer customer = new Customer();
            // Cells are read by column name through ConvertDataRowValue, so a NULL name gives a
            // null string.
            customer.Custid = ConvertDataRowValue<string>.Convert(dt.Rows[0][CustomerColumns.Custid]);
            customer.Name = ConvertDataRowValue<string>.Convert(dt.Rows[0][CustomerColumns.Name]);
            return customer;
        }

        public static DataTable GetCustomerTable()
        {
            return SqliteHelper.GetDataTable(LISTSQL);
        }

        public static void Insert(Customer customer)
        {
            SqliteHelper.ExecuteNonQuery("INSERT INTO customer (custid, name) VALUES (@p0, @p1)", customer.Custid, customer.Name);
        }

        public static void Update(Customer customer)
        {
            // Custid is only the WHERE key, so Update changes the name alone; an unknown custid
            // updates no row.
            SqliteHelper.ExecuteNonQuery("UPDATE customer SET name = @p1 WHERE custid = @p0", customer.Custid, customer.Name);
        }

        public static void Delete(string custid)
        {
            SqliteHelper.ExecuteNonQuery("DELETE FROM customer WHERE custid = @p0", custid);
        }
    }
}
