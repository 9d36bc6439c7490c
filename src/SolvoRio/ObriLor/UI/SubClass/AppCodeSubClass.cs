using System.Windows.Forms;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the app code list for the ribbon items tagged "AppCode".
    /// </summary>
    public class AppCodeSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new ListMaintenanceForm(new AppCodeControler()), parent);
        }
    }
}
