/*
 * Sets up the setup list for customers: the customer query for paging, the customer menu item for
 * rights, and custid as the key the base controller passes to CreateEntryForm.
 */
using SolvoRio.com.AccessRight;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UI;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// Grid controller for customers, kept through CustomerForm.
    /// </summary>
    public class CustomerControler : SetupControler
    {
        public CustomerControler()
            : base("Customer", new CustomerDAO(), MAINMENUITEM.HOME_SETUP_CUSTOMER, CustomerColumns.Custid)
        {
        }

        internal override WMSDataEntryBaseForm CreateEntryForm(string key)
        {
            DemoForm.CustomerForm f = new DemoForm.CustomerForm();
            // A null key means Add, so no stored customer is loaded; otherwise the lookup may
            // still give null if the row is gone.
            if (key != null)
                f.Customer = CustomerDAO.GetCustomer_ByID(key);
            return f;
        }
    }
}
