/*
 * Looks up the typed or chosen licence number. If it is stored, the form opens LicenseForm on it
 * in VIEW mode as a modal dialog; otherwise it shows an error and stays open.
 */
using System;
using System.Windows.Forms;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;

namespace DemoForm
{
    /// <summary>
    /// Chooses a licence and shows its stored record in LicenseForm, read-only.
    /// </summary>
    public class ViewLicenseForm : LicenseRequestForm
    {
        public ViewLicenseForm()
            : base(null)
        {
            Name = "ViewLicenseForm";
            Text = "View License";
            _formName = "ViewLicense";
            btnSave.Text = "View";
        }

        internal override void btnSave_Click(object sender, EventArgs e)
        {
            ILicenseInfo info = LicenseInfoDAO.GetLicenseInfo_ByNo(cmbLicenseNo.Text.Trim());
            if (info == null)
            {
                MessageBox.Show(String.Format("License {0} does not exist.", cmbLicenseNo.Text.Trim()), "Error");
                return;
            }
            LicenseForm f = new LicenseForm();
            f.EditMode = EDITMODE.VIEW;
            f.LicenseInfo = info;
            f.ShowDialog(this);
            // The dialog is disposed once it closes, since ShowDialog does not dispose it.
            f.Dispose();
        }
    }
}
