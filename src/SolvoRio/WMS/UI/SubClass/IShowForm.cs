/*
 * Contract for a form that opens itself over a given parent window.
 */
using System.Windows.Forms;

namespace SolvoRio.WMS.UI.SubClass
{
    public interface IShowForm
    {
        void ShowForm(IWin32Window parent);
    }
}
