using System;
using System.Data;
using DevExpress.XtraEditors;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Entry form of a request on one licence: its number, typed or chosen among the stored ones,
    /// and, where the request needs one, a further value such as a machine code.
    /// </summary>
    public class LicenseRequestForm : WMSDataEntryBaseForm
    {
        internal ComboBoxEdit cmbLicenseNo;
        internal TextEdit txtValue;

        internal LicenseRequestForm(string valueCaption)
        {
            cmbLicenseNo = AddField("License No", new ComboBoxEdit());
            foreach (DataRow dr in LicenseInfoDAO.GetLicenseNoTable().Rows)
                cmbLicenseNo.Properties.Items.Add(dr[0]);
            if (valueCaption != null)
                txtValue = AddField(valueCaption, new TextEdit());
            Load += new EventHandler(LicenseRequestForm_Load);
        }

        private void LicenseRequestForm_Load(object sender, EventArgs e)
        {
            lbEditMode.Text = Text;
        }
    }
}
