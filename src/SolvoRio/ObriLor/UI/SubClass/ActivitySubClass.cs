using System.Windows.Forms;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the activity listing for the ribbon items tagged "Activity".
    /// </summary>
    public class ActivitySubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new ListMaintenanceForm(new ActivityControler()), parent);
        }
    }
}
