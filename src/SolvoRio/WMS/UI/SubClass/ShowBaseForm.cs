using System.Windows.Forms;

namespace SolvoRio.WMS.UI.SubClass
{
    public abstract class ShowBaseForm
    {

        /// <summary>
        /// Open a single instance form and all children will active the frist opeend form
        /// </summary>
        /// <param name="childForm">the child form</param>
        /// <param name="parent">the parent form</param>
        internal void OpenSingleForm(Form childForm,IWin32Window parent)
        {
            //Only allow on child screen to open.
            foreach (Form c in ((Form)parent).MdiChildren)
            {
                // Forms are matched by Name only. On a match, the passed form is disposed unshown,
                // and parent must be a Form or the cast throws.
                if (c.Name == childForm.Name)
                {
                    c.Activate();
                    childForm.Dispose();
                    return;
                }
            }
            //Add new form
            childForm.MdiParent = (Form)parent;
            childForm.Show();
        }
    }
}
