/*
 * Walks a licence through its list and entry form: add, edit, cancel and delete. It also covers
 * the refusals for a missing customer, for a cancelled licence and for a licence with activation
 * records, and the read-only view. AddLicense seeds customer C1 and app codes A1 and A2; given a
 * status, it also adds licence L000001, the number the first licence receives. Each Ui.Expect
 * handler fills in and saves the LicenseForm that the menu click after it opens.
 */
using System.Linq;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.Constants;
using Xunit;

namespace DemoForm.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// Customer C1, app codes A1 and A2, and licence L000001 in the given status.
        /// </summary>
        internal static void AddLicense(string status)
        {
            CustomerDAO.Insert(new Customer { Custid = "C1", Name = "Acme" });
            AppCodeDAO.Insert(new AppCode { Appcode = "A1", Description = "Stock", Productcode = "P1", Status = "Active" });
            AppCodeDAO.Insert(new AppCode { Appcode = "A2", Description = "Billing", Productcode = "P2", Status = "Active" });
            // A null status seeds only the customer and the app codes, for tests that add the
            // licence through the form.
            if (status != null)
                LicenseInfoDAO.Insert(new LicenseInfo { Custid = "C1", Appcode = "A1", Status = status, Machinecode = "" });
        }

        [Fact]
        public void LicenceIsAddedEditedCancelledAndDeletedFromItsList()
        {
            Ui.Run(delegate
            {
                AddLicense(null);
                ListMaintenanceForm list = Ui.OpenList(new LicenseInfoControler());
                // Row -1 is the value the grid view uses for no focused row, and Edit stays
                // disabled until a row exists.
                Assert.False(Ui.MenuItem(list, -1, "Edit").Enabled);
                Ui.Expect<LicenseForm>(delegate(LicenseForm f)
                {
                    f.lookCustomer.EditValue = "C1";
                    f.lookAppCode.EditValue = "A1";
                    // The lookup holds the code A1 as EditValue but shows its description.
                    Assert.Equal("Stock", f.lookAppCode.Text);
                    Ui.Click(f, "btnSave");
                });
                Ui.MenuItem(list, -1, "Add").PerformClick();
                Assert.Equal("Successfully saved LicenseInfo, document No:L000001", Ui.Messages.Last());
                Assert.Equal("A1", list.gridView.GetFocusedDataRow()["appcode"]);

                Ui.Expect<LicenseForm>(delegate(LicenseForm f)
                {
                    // The edit form opens with the saved customer already chosen.
                    Assert.Equal("C1", f.lookCustomer.EditValue);
                    f.lookAppCode.EditValue = "A2";
                    Ui.Click(f, "btnSave");
                });
                Assert.True(Ui.MenuItem(list, 0, "Edit").Enabled);
                Ui.MenuItem(list, 0, "Edit").PerformClick();
                Assert.Equal("A2", list.gridView.GetFocusedDataRow()["appcode"]);

                // Cancel also opens the entry form, and saving it cancels the licence.
                Ui.Expect<LicenseForm>(f => Ui.Click(f, "btnSave"));
                Ui.MenuItem(list, 0, "Cancel").PerformClick();
                Assert.Equal(LICENSESTATUS.CANCELLED, list.gridView.GetFocusedDataRow()["status"]);

                Ui.Expect<LicenseForm>(f => Ui.Click(f, "btnSave"));
                Ui.MenuItem(list, 0, "Delete").PerformClick();
                // Delete removes the licence from the database and its row from the grid.
                Assert.Null(LicenseInfoDAO.GetLicenseInfo_ByNo("L000001"));
                Assert.Equal(0, list.gridControl.Rows.Count);
            });
        }

        [Fact]
        public void MissingCustomerKeepsTheFormOpenAndClosingAsksFirst()
        {
            Ui.Run(delegate
            {
                AddLicense(null);
                Ui.Expect<LicenseForm>(delegate(LicenseForm f)
                {
                    Ui.Click(f, "btnSave");
                    // Saving without a customer is refused and the form stays visible.
                    Assert.Equal("Choose the customer.", Ui.Messages.Last());
                    Assert.True(f.Visible);
                    Ui.Click(f, "btnCancel");
                });
                Ui.MenuItem(Ui.OpenList(new LicenseInfoControler()), -1, "Add").PerformClick();
                // Closing with btnCancel asks for confirmation first; zero pages shows that
                // nothing was saved.
                Assert.Equal("Confirm to close LicenseInfo entry form?", Ui.Messages.Last());
                Assert.Equal(0, new LicenseInfoDAO().GetTotalPageNo(20));
            });
        }

        [Fact]
        public void StrategyRefusesEditingOrCancellingACancelledLicenceAndDeletingAnActivatedOne()
        {
            Ui.Run(delegate
            {
                AddLicense(LICENSESTATUS.CANCELLED);
                ListMaintenanceForm list = Ui.OpenList(new LicenseInfoControler());
                Ui.MenuItem(list, 0, "Edit").PerformClick();
                Ui.MenuItem(list, 0, "Cancel").PerformClick();
                // No Ui.Expect is set because a refused action opens no form; Ui.Messages holds
                // exactly the two refusals.
                Assert.Equal(new[] { "License L000001 is cancelled: Edit is not allowed.", "License L000001 is cancelled: Cancel is not allowed." }, Ui.Messages);

                // One activation record is what blocks deleting this licence.
                ActivitiesDAO.Insert("L000001", "M1", "Manual");
                Ui.MenuItem(list, 0, "Delete").PerformClick();
                Assert.Equal("License L000001 has activation records and cannot be deleted.", Ui.Messages.Last());
                Assert.NotNull(LicenseInfoDAO.GetLicenseInfo_ByNo("L000001"));
            });
        }

        [Fact]
        public void ViewLicenseShowsTheChosenLicenceReadOnly()
        {
            Ui.Run(delegate
            {
                AddLicense(LICENSESTATUS.NEW);
                ViewLicenseForm view = new ViewLicenseForm();
                view.Show();
                // The combo lists the licence numbers found in the database.
                Assert.Contains("L000001", view.cmbLicenseNo.Items.Cast<string>());
                view.cmbLicenseNo.Text = "L000001";
                Ui.Expect<LicenseForm>(delegate(LicenseForm f)
                {
                    Assert.Equal(EDITMODE.VIEW, f.EditMode);
                    // In VIEW mode the save button and the lookups are disabled, while the lookup
                    // still holds the stored app code.
                    Assert.False(f.Controls["btnSave"].Enabled);
                    Assert.False(f.lookAppCode.Enabled);
                    Assert.Equal("A1", f.lookAppCode.EditValue);
                    f.Close();
                });
                // btnSave on the view form opens the chosen licence in the LicenseForm, which the
                // handler closes.
                Ui.Click(view, "btnSave");
            });
        }
    }
}
