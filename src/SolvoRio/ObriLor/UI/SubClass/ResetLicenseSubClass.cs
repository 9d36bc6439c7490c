using System.Windows.Forms;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the reset status form for the ribbon items tagged "ResetLicense".
    /// </summary>
    public class ResetLicenseSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new DemoForm.ResetLicenseForm(), parent);
        }
    }
}
