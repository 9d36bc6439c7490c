using System.Windows.Forms;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the test activation form for the ribbon items tagged "TestRegisterLicense".
    /// </summary>
    public class TestRegisterLicenseSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new DemoForm.TestActivateForm(), parent);
        }
    }
}
