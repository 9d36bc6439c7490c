using System.Windows.Forms;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the licence list for the ribbon items tagged "License".
    /// </summary>
    public class LicenseSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new ListMaintenanceForm(new LicenseInfoControler()), parent);
        }
    }
}
