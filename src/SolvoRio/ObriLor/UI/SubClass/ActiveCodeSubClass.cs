using System.Windows.Forms;
using SolvoRio.WMS.UI.SubClass;

namespace SolvoRio.ObriLor.UI.SubClass
{
    /// <summary>
    /// Opens the server test form for the ribbon items tagged "ActiveCode".
    /// </summary>
    public class ActiveCodeSubClass : ShowBaseForm, IShowForm
    {
        public void ShowForm(IWin32Window parent)
        {
            OpenSingleForm(new DemoForm.ServerTestForm(), parent);
        }
    }
}
