using System;
using System.Windows.Forms;

namespace DemoForm
{
    static class Program
    {
        /// <summary>
        /// The start: the bonus skins are registered and forms may take the skin before the main
        /// window opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StartForm());
        }
    }
}
