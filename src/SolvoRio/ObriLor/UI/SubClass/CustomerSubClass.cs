using System.Windows.Forms;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the customer list for the ribbon items tagged "Customer".
    /// </summary>
    public class CustomerSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new ListMaintenanceForm(new CustomerControler()), parent);
        }
    }
}
