/*
 * Covers the setup lists for app codes, customers, users and groups, each added, edited and
 * deleted through its ListMaintenanceForm and entry form. Further checks tie these lists to
 * licences and to logon. One test checks that a database error on save is shown, logged, and
 * leaves the form open. The last test runs outside Ui.Run and checks the grid lookup setup and the
 * listing of constant values. Rows are addressed by index: in the app code and customer lists, row
 * 0 is the row the test added, while the user and group lists already hold one row, so the new one
 * is row 1.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DemoForm.Utility;
using DevExpress.XtraEditors.Repository;
using SolvoRio.com.AccessRight;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.com.Services;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.Constants;
using Xunit;

namespace DemoForm.Tests
{
    public class SetupTests
    {
        [Fact]
        public void AppCodeIsAddedEditedAndDeletedAndAnExistingCodeIsRefusedOnAdd()
        {
            Ui.Run(delegate
            {
                ListMaintenanceForm list = Ui.OpenList(new AppCodeControler());
                Ui.Expect<AppCodeFrm>(delegate(AppCodeFrm f)
                {
                    // The status combo offers exactly these two values, in this order.
                    Assert.Equal(new[] { "Active", "Inactive" }, f.cmbStatus.Items.Cast<string>());
                    f.txtAppCode.Text = "A1";
                    f.txtDescription.Text = "Stock";
                    f.cmbStatus.Text = "Inactive";
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();
                // The saved status is the one picked in the combo, not the first entry.
                Assert.Equal("Inactive", AppCodeDAO.GetAppCode_ByID("A1").Status);

                Ui.Expect<AppCodeFrm>(delegate(AppCodeFrm f)
                {
                    f.txtAppCode.Text = "A1";
                    Ui.Click(f, "btnSave");
                    // Adding a code that already exists is refused and the form stays open, so
                    // btnCancel then closes it.
                    Assert.Equal("App code A1 exists already.", Ui.Messages.Last());
                    Ui.Click(f, "btnCancel");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();

                Ui.Expect<AppCodeFrm>(delegate(AppCodeFrm f)
                {
                    // On edit the code cannot change, so only the description is edited.
                    Assert.False(f.txtAppCode.Enabled);
                    f.txtDescription.Text = "Stock control";
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, 0, "Edit").PerformClick();
                Assert.Equal("Stock control", list.gridView.GetFocusedDataRow()["description"]);

                // Delete also opens the entry form and goes ahead once it is saved.
                Ui.Expect<AppCodeFrm>(f => Ui.Click(f, "btnSave"));
                Ui.MenuItem(list, 0, "Delete").PerformClick();
                Assert.Equal(0, list.gridControl.Rows.Count);
            });
        }

        [Fact]
        public void CustomerAddedIsOfferedInTheLicenceFormAndItsEditsAndDeleteShowInTheList()
        {
            Ui.Run(delegate
            {
                ListMaintenanceForm list = Ui.OpenList(new CustomerControler());
                Ui.Expect<CustomerForm>(delegate(CustomerForm f)
                {
                    f.txtCustId.Text = "C9";
                    f.txtName.Text = "Acme";
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();
                Ui.Expect<CustomerForm>(delegate(CustomerForm f)
                {
                    f.txtName.Text = "Acme Ltd";
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, 0, "Edit").PerformClick();
                Assert.Equal("Acme Ltd", list.gridView.GetFocusedDataRow()["name"]);

                Ui.Expect<LicenseForm>(delegate(LicenseForm f)
                {
                    f.lookCustomer.EditValue = "C9";
                    // The licence form's customer lookup shows the name as edited above.
                    Assert.Equal("Acme Ltd", f.lookCustomer.Text);
                    // The form is closed without saving, so no licence is written.
                    f.Close();
                });
                Ui.MenuItem(Ui.OpenList(new LicenseInfoControler()), -1, "Add").PerformClick();

                Ui.Expect<CustomerForm>(f => Ui.Click(f, "btnSave"));
                Ui.MenuItem(list, 0, "Delete").PerformClick();
                Assert.Equal(0, list.gridControl.Rows.Count);
            });
        }

        [Fact]
        public void SaveThatFailsInTheDatabaseIsShownAndLoggedAndTheFormStays()
        {
            Ui.Run(delegate
            {
                // C1 is seeded so that adding C1 again breaks a constraint in the database.
                CustomerDAO.Insert(new Customer { Custid = "C1", Name = "Acme" });
                CustomerForm f = new CustomerForm { EditMode = EDITMODE.ADD };
                f.Show();
                f.txtCustId.Text = "C1";
                f.txtName.Text = "Other";
                Ui.Click(f, "btnSave");
                // The database error text reaches the user as the only message.
                Assert.Contains("constraint", Ui.Messages.Single(), StringComparison.OrdinalIgnoreCase);
                Assert.True(f.Visible);
                // The failure is also written to DemoForm.log in the working directory, naming the
                // entity and the edit mode.
                Assert.Contains("Saving Customer (Add) failed", File.ReadAllText("DemoForm.log"));
            });
        }

        [Fact]
        public void UserAddedInAGroupCanLogOnUntilDeleted()
        {
            Ui.Run(delegate
            {
                ListMaintenanceForm list = Ui.OpenList(new UserProfileControler());
                Ui.Expect<UserProfileForm>(delegate(UserProfileForm f)
                {
                    f.txtUserId.Text = "u2";
                    f.txtPassword.Text = "pw";
                    f.cmbGroup.Text = "ADMIN";
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();
                // The user already in the list plus u2 makes two rows, and the new user can log on
                // at once.
                Assert.Equal(2, list.gridControl.Rows.Count);
                Assert.True(RAFacade.Instance.Logon("u2", "pw"));

                Ui.Expect<UserProfileForm>(f => Ui.Click(f, "btnSave"));
                // u2 is row 1, after the user already in the list; once it is deleted, its logon
                // fails.
                Ui.MenuItem(list, 1, "Delete").PerformClick();
                Assert.False(RAFacade.Instance.Logon("u2", "pw"));
            });
        }

        [Fact]
        public void GroupHoldsExactlyTheCheckedRights()
        {
            Ui.Run(delegate
            {
                ListMaintenanceForm list = Ui.OpenList(new UserGroupControler());
                Ui.Expect<UserGroupForm>(delegate(UserGroupForm f)
                {
                    f.txtGroupId.Text = "CLERK";
                    // Rights are listed as a menu item and a mode; only View on the licence menu
                    // is checked.
                    f.chkRights.SetItemChecked(f.chkRights.Items.IndexOf("HOME_LICENSE_LICENSE: View"), true);
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();
                UserProfileDAO.Insert(new UserProfile { Userid = "clerk", Password = "pw", Groupid = "CLERK" });
                Assert.True(RAFacade.Instance.Logon("clerk", "pw"));
                Assert.True(RAFacade.Instance.IsCanAccess_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE));
                // A menu item left unchecked stays closed to the group.
                Assert.False(RAFacade.Instance.IsCanAccess_ByID(MAINMENUITEM.HOME_SETUP_APP_CODE));
                ListMaintenanceForm licences = Ui.OpenList(new LicenseInfoControler());
                Ui.MenuItem(licences, -1, "Add").PerformClick();
                // View alone does not allow Add, so the Add click is refused with this message.
                Assert.Equal("You don't have the required access rights on this option.", Ui.Messages.Last());

                // Logs back on as admin to edit groups; CLERK is row 1 of the group list.
                RAFacade.Instance.Logon("admin", "admin");
                Ui.Expect<UserGroupForm>(delegate(UserGroupForm f)
                {
                    // The edit form reloads exactly the one saved right.
                    Assert.Equal(new[] { "HOME_LICENSE_LICENSE: View" }, f.chkRights.CheckedItems.Cast<string>());
                    f.chkRights.SetItemChecked(f.chkRights.Items.IndexOf("HOME_LICENSE_LICENSE: Add"), true);
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, 1, "Edit").PerformClick();
                RAFacade.Instance.Logon("clerk", "pw");
                Assert.True(RAFacade.Instance.IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE, EDITMODE.ADD));
                // After the edit the group has View and Add, but still not Delete.
                Assert.False(RAFacade.Instance.IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE, EDITMODE.DELETE));
            });
        }

        [Fact]
        public void GridLookupShowsTheDescriptionAndStoresTheCodeAndConstantClassesListTheirValues()
        {
            // Needs no Ui.Run because no form is shown.
            DataTable dt = new DataTable();
            dt.Columns.Add("appcode");
            dt.Columns.Add("description");
            dt.Columns.Add("productcode");
            RepositoryItemLookUpEdit look = new RepositoryItemLookUpEdit();
            // The lookup shows the description and stores the app code, with the table itself as
            // its data source.
            DevExpressUtil.SetupAppRepoLookUp(dt, look);
            Assert.Same(dt, look.DataSource);
            Assert.Equal("description", look.DisplayMember);
            Assert.Equal("appcode", look.ValueMember);
            // The EDITMODE instance is used only to read its constant fields, whose values must
            // come back in this order.
            Assert.Equal(new[] { "Add", "Edit", "Delete", "Cancel", "View", "Confirm", "Print", "Update" }, DevExpressUtil.RetrieveFieldFrConstantClass(new EDITMODE()));
        }
    }
}
