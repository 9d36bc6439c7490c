/*
 * Shows a fixed-size dialog with user id and password fields. OK passes them to
 * RAFacade.Instance.Logon and closes with DialogResult.OK only when the logon succeeds. Cancel or
 * Escape closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.com.Services;

namespace DemoForm
{
    /// <summary>
    /// Asks for a user id and password until they are right or the user cancels.
    /// </summary>
    public class LoginForm : XtraForm
    {
        internal TextEdit txtUserId = new TextEdit();
        internal TextEdit txtPassword = new TextEdit();
        internal LabelControl lbMessage = new LabelControl();
        internal SimpleButton btnOK = new SimpleButton();
        internal SimpleButton btnCancel = new SimpleButton();

        public LoginForm()
        {
            Name = "LoginForm";
            Text = "Login";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Controls are placed at fixed pixel positions inside this 280 by 150 client area.
            ClientSize = new Size(280, 150);
            Controls.Add(new LabelControl { Text = "User Id", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = "Password", Location = new Point(12, 45) });
            txtUserId.SetBounds(100, 12, 165, 20);
            txtPassword.SetBounds(100, 42, 165, 20);
            // Masks the password, which is sent untrimmed, while the user id is trimmed.
            txtPassword.PasswordChar = '*';
            lbMessage.Location = new Point(12, 75);
            lbMessage.ForeColor = Color.DarkRed;
            btnOK.Text = "OK";
            btnOK.SetBounds(100, 110, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(190, 110, 75, 25);
            // The Cancel button closes a modal dialog through its DialogResult alone, with no
            // click handler.
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtUserId, txtPassword, lbMessage, btnOK, btnCancel });
            // Enter runs btnOK_Click and Escape clicks Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (RAFacade.Instance.Logon(txtUserId.Text.Trim(), txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On a failed logon the form stays open and the fields keep their text, so the
                // user can try again.
                lbMessage.Text = "Wrong user id or password.";
            }
        }
    }
}
