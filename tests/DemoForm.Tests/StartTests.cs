/*
 * Checks start-up and the main window through Ui, which runs each test on one UI thread in a fresh
 * folder with the administrator logged on. Each test queues a LoginForm handler with Ui.Expect
 * before constructing StartForm, because constructing it is expected to show that login modally
 * and Ui answers it from its timer. The tests cover refused and accepted passwords, cancelling, a
 * skin choice saved and reapplied before the next login, and ribbon items that open MDI children
 * or refuse without rights.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.com.Services;
using Xunit;

namespace DemoForm.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Always uses the "admin" user id, so only the password decides whether the login
        /// succeeds.
        /// </summary>
        private static void LogIn(LoginForm login, string password)
        {
            login.txtUserId.Text = "admin";
            login.txtPassword.Text = password;
            login.btnOK.PerformClick();
        }

        [Fact]
        public void WrongPasswordIsRefusedThenTheAdministratorGetsTheMaximisedRibbon()
        {
            Ui.Run(delegate
            {
                Ui.Expect<LoginForm>(delegate(LoginForm login)
                {
                    // A refused password must leave the dialog open with its message, so the same
                    // handler can retry it.
                    LogIn(login, "wrong");
                    Assert.Equal("Wrong user id or password.", login.lbMessage.Text);
                    Assert.True(login.Visible);
                    LogIn(login, "admin");
                });
                // Returns only after the second, correct login has closed the dialog.
                StartForm start = new StartForm();
                Assert.Equal(FormWindowState.Maximized, start.WindowState);
                start.Show();
                // Find searches child controls too, and Single fails on zero or several matches.
                TabPage home = (TabPage)start.Ribbon.Controls.Find("ribbonPage1", true).Single();
                Assert.Equal("Home", home.Text);
                // Captions are read in control order, so the expected array also checks the group
                // order.
                string[] groups = home.Controls[0].Controls.Cast<Control>().Select(c => c.Text).ToArray();
                Assert.Equal(new[] { "License", "Setup", "Self Test", "Activities", "Reset Status", "Access Rights" }, groups);
            });
        }

        [Fact]
        public void CancelAtLoginClosesTheMainWindow()
        {
            Ui.Run(delegate
            {
                Ui.Expect<LoginForm>(delegate(LoginForm login)
                {
                    LogIn(login, "wrong");
                    login.btnCancel.PerformClick();
                });
                StartForm start = new StartForm();
                // Disposal may come only after queued messages, so this pumps them for up to 5
                // seconds; WaitFor never fails, hence the assert.
                Ui.WaitFor(() => start.IsDisposed, 5);
                Assert.True(start.IsDisposed);
            });
        }

        [Fact]
        public void ChosenSkinRecoloursTheWindowAndIsAppliedAtTheNextStartBeforeLogin()
        {
            Ui.Run(delegate
            {
                Ui.Expect<LoginForm>(login => LogIn(login, "admin"));
                StartForm start = new StartForm();
                start.Show();
                ComboBoxEdit skins = (ComboBoxEdit)start.Ribbon.Controls.Find("barSkinItem", true).Single();
                Assert.Contains("Coffee", skins.Items.Cast<string>());
                Color before = start.BackColor;
                skins.SelectedItem = "Coffee";
                Assert.NotEqual(before, start.BackColor);
                // The layout file is written to this test's own fresh working folder.
                Assert.Contains("<Skinname>Coffee</Skinname>", File.ReadAllText("UILayout.xml"));

                // Resets the skin so the next login shows only what the saved layout restores.
                UserLookAndFeel.Default.SkinName = "DevExpress Style";
                Color loginColour = Color.Empty;
                Ui.Expect<LoginForm>(delegate(LoginForm login)
                {
                    // Read before logging in, so it proves the skin is applied before login.
                    loginColour = login.BackColor;
                    LogIn(login, "admin");
                });
                new StartForm();
                Assert.Equal(start.BackColor, loginColour);
            });
        }

        [Fact]
        public void RibbonItemOpensItsScreenOnceAndRefusesWithoutRight()
        {
            Ui.Run(delegate
            {
                Ui.Expect<LoginForm>(login => LogIn(login, "admin"));
                StartForm start = new StartForm();
                start.Show();
                Button license = (Button)start.Ribbon.Controls.Find("barLicense", true).Single();
                license.PerformClick();
                // The second click must not open a second LicenseInfo; sorting the names makes the
                // check independent of opening order.
                license.PerformClick();
                ((Button)start.Ribbon.Controls.Find("barActivity", true).Single()).PerformClick();
                Assert.Equal(new[] { "Activity", "LicenseInfo" }, start.MdiChildren.Select(f => f.Name).OrderBy(n => n).ToArray());
                // A Tag naming no screen must open nothing, so the count stays at 2.
                start.Ribbon.Items.Single(i => i.Name == "barViewLic").Tag = "NoSuchScreen";
                ((Button)start.Ribbon.Controls.Find("barViewLic", true).Single()).PerformClick();
                Assert.Equal(2, start.MdiChildren.Length);

                // Group NONE gets no rights in this test's new database.
                UserGroupDAO.Insert(new UserGroup { Groupid = "NONE" });
                UserProfileDAO.Insert(new UserProfile { Userid = "u1", Password = "p", Groupid = "NONE" });
                RAFacade.Instance.Logon("u1", "p");
                ((Button)start.Ribbon.Controls.Find("barCustomer", true).Single()).PerformClick();
                // Ui answers the message box with OK and keeps its text.
                Assert.Equal(new[] { "You don't have the required access rights on this option." }, Ui.Messages);
                Assert.DoesNotContain(start.MdiChildren, f => f.Name == "Customer");
            });
        }
    }
}
