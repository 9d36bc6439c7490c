using System.Windows.Forms;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the manual activation form for the ribbon items tagged "ManualActive".
    /// </summary>
    public class ManualActiveSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new DemoForm.ManualActiveForm(), parent);
        }
    }
}
