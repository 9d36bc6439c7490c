/*
 * Edits one licence. Load copies the record, or one made by LicenseInfoDAO.CreateLicenseInfo, into
 * the read-only fields and ties the customer and app-code lookups to its Custid and Appcode.
 * SaveTable reads the lookups back and validates them on add and edit. It then inserts, deletes,
 * cancels or updates the licence through RunSave.
 */
using System;
using DevExpress.XtraEditors;
using DemoForm.Utility;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Entry form of a licence. Its customer and app code are chosen in lookups; its number,
    /// machine and status are only shown. Without a LicenseInfo it adds a new licence.
    /// </summary>
    public class LicenseForm : WMSDataEntryBaseForm
    {
        internal TextEdit txtLicenseNo;
        internal LookUpEdit lookCustomer;
        internal LookUpEdit lookAppCode;
        internal TextEdit txtMachineCode;
        internal TextEdit txtStatus;
        private ILicenseInfo _licenseInfo;

        public ILicenseInfo LicenseInfo
        {
            get { return _licenseInfo; }
            set { _licenseInfo = value; }
        }

        public LicenseForm()
        {
            Name = "LicenseForm";
            Text = "License";
            _formName = "LicenseInfo";
            // Number, machine code and status are ReadOnly, so the user cannot type them here.
            txtLicenseNo = AddField("License No", new TextEdit { ReadOnly = true });
            lookCustomer = AddField("Customer", new LookUpEdit());
            lookAppCode = AddField("App Code", new LookUpEdit());
            txtMachineCode = AddField("Machine Code", new TextEdit { ReadOnly = true });
            txtStatus = AddField("Status", new TextEdit { ReadOnly = true });
            Load += new EventHandler(LicenseForm_Load);
        }

        private void LicenseForm_Load(object sender, EventArgs e)
        {
            if (_licenseInfo == null)
                _licenseInfo = LicenseInfoDAO.CreateLicenseInfo();
            txtLicenseNo.Text = _licenseInfo.Licenseno;
            txtMachineCode.Text = _licenseInfo.Machinecode;
            txtStatus.Text = _licenseInfo.Status;
            // Each lookup gets its whole table, the record and the name of the record's field it
            // stands for.
            DevExpressUtil.SetupCustomerLookUpTable_Desc(CustomerDAO.GetCustomerTable(), lookCustomer, _licenseInfo, "Custid");
            DevExpressUtil.SetupAppCodeLookUpTable_Desc(AppCodeDAO.GetAppCodeTable(), lookAppCode, _licenseInfo, "Appcode");
            EnableControlByMode();
        }

        internal override void EnableControls(bool enable)
        {
            // Only the lookups are toggled, since the other fields are read-only in every mode.
            lookCustomer.Enabled = enable;
            lookAppCode.Enabled = enable;
        }

        /// <summary>
        /// Add gives the licence a new number, which is the document number; Cancel marks it
        /// cancelled and Delete removes it.
        /// </summary>
        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            errmsg = "";
            if (_editMode == EDITMODE.ADD || _editMode == EDITMODE.EDIT)
            {
                // Convert.ToString turns a null EditValue, which is what an unchosen lookup holds,
                // into "", so the empty checks below catch it. For example, a chosen customer with
                // no app code gives "Choose the app code."
                _licenseInfo.Custid = Convert.ToString(lookCustomer.EditValue);
                _licenseInfo.Appcode = Convert.ToString(lookAppCode.EditValue);
                if (_licenseInfo.Custid == "")
                    errmsg = "Choose the customer.";
                else if (_licenseInfo.Appcode == "")
                    errmsg = "Choose the app code.";
            }
            // Delete and cancel skip the check and use the stored values as they are.
            if (errmsg == "")
            {
                errmsg = RunSave(delegate
                {
                    if (_editMode == EDITMODE.ADD)
                        LicenseInfoDAO.Insert(_licenseInfo);
                    else if (_editMode == EDITMODE.DELETE)
                        LicenseInfoDAO.Delete(_licenseInfo.Licenseno);
                    else
                    {
                        // Cancel keeps the record and only changes its status to
                        // LICENSESTATUS.CANCELLED before the same Update an edit uses.
                        if (_editMode == EDITMODE.CANCEL)
                            _licenseInfo.Status = LICENSESTATUS.CANCELLED;
                        LicenseInfoDAO.Update(_licenseInfo);
                    }
                });
            }
            // docNo is the licence number even when the save is refused.
            docNo = _licenseInfo.Licenseno;
            return errmsg == "";
        }
    }
}
