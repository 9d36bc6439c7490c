/*
 * Edits one app-code record. The constructor builds the four fields and fills the status list.
 * Load copies the record, or a new active one, into the fields. SaveTable copies the fields back,
 * validates them and then inserts, deletes or updates through RunSave according to _editMode.
 * SaveTable relies on Load having run, because _appCode is created only there when the caller set
 * none.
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
    /// Entry form of an app code; its status is one of APPCODESTATUS. Without an AppCode it adds a
    /// new one.
    /// </summary>
    public class AppCodeFrm : WMSDataEntryBaseForm
    {
        internal TextEdit txtAppCode;
        internal TextEdit txtDescription;
        internal TextEdit txtProductCode;
        internal ComboBoxEdit cmbStatus;
        /// <summary>
        /// The record the fields show; it stays null until the AppCode setter or Load fills it.
        /// </summary>
        private IAppCode _appCode;

        public IAppCode AppCode
        {
            get { return _appCode; }
            set { _appCode = value; }
        }

        public AppCodeFrm()
        {
            Name = "AppCodeFrm";
            Text = "App Code";
            _formName = "AppCode";
            txtAppCode = AddField("App Code", new TextEdit());
            txtDescription = AddField("Description", new TextEdit());
            txtProductCode = AddField("Product Code", new TextEdit());
            // DropDownList limits the status to the values added below, which are read from the
            // constants of APPCODESTATUS.
            cmbStatus = AddField("Status", new ComboBoxEdit { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList });
            foreach (string status in DevExpressUtil.RetrieveFieldFrConstantClass(new APPCODESTATUS()))
                cmbStatus.Properties.Items.Add(status);
            Load += new EventHandler(AppCodeFrm_Load);
        }

        private void AppCodeFrm_Load(object sender, EventArgs e)
        {
            if (_appCode == null)
                _appCode = new SolvoRio.com.Entity.AppCode { Status = APPCODESTATUS.ACTIVE };
            txtAppCode.Text = _appCode.Appcode;
            txtDescription.Text = _appCode.Description;
            txtProductCode.Text = _appCode.Productcode;
            cmbStatus.Text = _appCode.Status;
            EnableControlByMode();
        }

        /// <summary>
        /// The code is the key, so it is entered only when the app code is added.
        /// </summary>
        internal override void EditEntryMode()
        {
            txtAppCode.Enabled = false;
        }

        internal override void EnableControls(bool enable)
        {
            txtAppCode.Enabled = txtDescription.Enabled = txtProductCode.Enabled = cmbStatus.Enabled = enable;
        }

        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            errmsg = "";
            // Only the code is trimmed, since it is the key used in the duplicate lookup, Delete
            // and docNo; description and product code are saved as typed. The fields are copied
            // before validation, so a refused save still leaves _appCode changed.
            _appCode.Appcode = txtAppCode.Text.Trim();
            _appCode.Description = txtDescription.Text;
            _appCode.Productcode = txtProductCode.Text;
            _appCode.Status = cmbStatus.Text;
            if (_appCode.Appcode == "")
                errmsg = "Enter the app code.";
            else if (_editMode == EDITMODE.ADD && AppCodeDAO.GetAppCode_ByID(_appCode.Appcode) != null)
                errmsg = String.Format("App code {0} exists already.", _appCode.Appcode);
            if (errmsg == "")
            {
                errmsg = RunSave(delegate
                {
                    // Any mode other than ADD or DELETE saves through Update.
                    if (_editMode == EDITMODE.ADD)
                        AppCodeDAO.Insert(_appCode);
                    else if (_editMode == EDITMODE.DELETE)
                        AppCodeDAO.Delete(_appCode.Appcode);
                    else
                        AppCodeDAO.Update(_appCode);
                });
            }
            // docNo is set even when the save is refused; success is judged only by errmsg being
            // empty.
            docNo = _appCode.Appcode;
            return errmsg == "";
        }
    }
}
