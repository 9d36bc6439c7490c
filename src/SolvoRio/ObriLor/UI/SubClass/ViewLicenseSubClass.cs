using System.Windows.Forms;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the licence chooser of View License for the ribbon items tagged "ViewLicense".
    /// </summary>
    public class ViewLicenseSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new DemoForm.ViewLicenseForm(), parent);
        }
    }
}
