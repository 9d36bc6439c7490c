using System.Windows.Forms;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the reset status listing for the ribbon items tagged "ResetStatus".
    /// </summary>
    public class ResetStatusSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new ListMaintenanceForm(new ResetStatusControler()), parent);
        }
    }
}
