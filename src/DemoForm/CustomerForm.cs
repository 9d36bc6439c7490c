/*
 * Edits one customer. Load copies the record, or an empty new one, into the id and name fields.
 * SaveTable trims them back, requires both, and then inserts, deletes or updates through RunSave
 * according to _editMode.
 */
using System;
using DevExpress.XtraEditors;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Entry form of a customer. Without a Customer it adds a new one.
    /// </summary>
    public class CustomerForm : WMSDataEntryBaseForm
    {
        internal TextEdit txtCustId;
        internal TextEdit txtName;
        private Customer _customer;

        public Customer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public CustomerForm()
        {
            Name = "CustomerForm";
            Text = "Customer";
            _formName = "Customer";
            txtCustId = AddField("Customer Id", new TextEdit());
            txtName = AddField("Name", new TextEdit());
            Load += new EventHandler(CustomerForm_Load);
        }

        private void CustomerForm_Load(object sender, EventArgs e)
        {
            // A new Customer has no id, so the form starts with empty fields; SaveTable depends on
            // this having set _customer.
            if (_customer == null)
                _customer = new Customer();
            txtCustId.Text = _customer.Custid;
            txtName.Text = _customer.Name;
            EnableControlByMode();
        }

        /// <summary>
        /// The id is the key passed to Delete and docNo, so it is locked when an existing customer
        /// is edited.
        /// </summary>
        internal override void EditEntryMode()
        {
            txtCustId.Enabled = false;
        }

        internal override void EnableControls(bool enable)
        {
            txtCustId.Enabled = txtName.Enabled = enable;
        }

        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            _customer.Custid = txtCustId.Text.Trim();
            _customer.Name = txtName.Text.Trim();
            // Both values are trimmed before the check, so a name made only of spaces counts as
            // empty; the check also runs on delete.
            errmsg = _customer.Custid == "" || _customer.Name == "" ? "Enter the customer id and name." : "";
            if (errmsg == "")
            {
                errmsg = RunSave(delegate
                {
                    if (_editMode == EDITMODE.ADD)
                        CustomerDAO.Insert(_customer);
                    else if (_editMode == EDITMODE.DELETE)
                        CustomerDAO.Delete(_customer.Custid);
                    else
                        CustomerDAO.Update(_customer);
                });
            }
            // docNo is the customer id even when the save is refused.
            docNo = _customer.Custid;
            return errmsg == "";
        }
    }
}
