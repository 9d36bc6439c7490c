/*
 * Drives the licence activation forms end to end and checks what they leave in the database and in
 * the listings. Each test runs its steps through Ui.Run. Send shows a form, fills in the licence
 * number and an optional second field, then clicks btnSave, so one form can be sent several times
 * and each refusal lands in Ui.Messages in order. Two tests start the activation service process
 * with StartService and kill it in a finally block, so a failed assertion does not leave it
 * running. The last test checks both ways WaitForm can end.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.com.Services;
using SolvoRio.Common.Event;
using SolvoRio.UI.UIEdit;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;
using Xunit;

namespace DemoForm.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// Starts the activation service stand-in at the client's address, once it listens.
        /// </summary>
        private static Process StartService()
        {
            // The file is written into the working directory and passed to the service as its only
            // argument.
            File.WriteAllText("service.config", "<configuration><appSettings><add key=\"ActivationServiceUrl\" value=\"http://127.0.0.1:8731/ActivationService.asmx\" /></appSettings></configuration>");
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ActivationTests).Assembly.Location), "ActivationService.exe");
            Process service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" service.config") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the service writes its first line of output, so no request
            // goes out before that point.
            service.StandardOutput.ReadLine();
            return service;
        }

        private static void Send(LicenseRequestForm form, string licenseno, string value)
        {
            form.Show();
            form.cmbLicenseNo.Text = licenseno;
            // A form without a txtValue field gets only the licence number.
            if (form.txtValue != null) form.txtValue.Text = value;
            Ui.Click(form, "btnSave");
        }

        [Fact]
        public void ManualActivationMarksTheLicenceAndShowsInTheActivityListing()
        {
            Ui.Run(delegate
            {
                LicenseTests.AddLicense(LICENSESTATUS.NEW);
                ManualActiveForm form = new ManualActiveForm();
                Send(form, "L000001", "M1");
                ILicenseInfo info = LicenseInfoDAO.GetLicenseInfo_ByNo("L000001");
                // Manual activation stores the machine code and moves the status from NEW to
                // ACTIVATED.
                Assert.Equal(new[] { "M1", LICENSESTATUS.ACTIVATED }, new[] { info.Machinecode, info.Status });
                // The listing's focused row must be the one activity this send wrote, with Manual
                // as its method.
                DataRow row = Ui.OpenList(new ActivityControler()).gridView.GetFocusedDataRow();
                Assert.Equal(new object[] { "L000001", "M1", "Manual" }, new[] { row["licenseno"], row["machinecode"], row["method"] });
            });
        }

        [Fact]
        public void ManualActivationRefusesAnUnknownOrCancelledLicenceAndAnEmptyMachineCode()
        {
            Ui.Run(delegate
            {
                LicenseTests.AddLicense(LICENSESTATUS.CANCELLED);
                // Inserted second, this licence takes number L000002, which the third send uses;
                // it is NEW and is sent with an empty machine code.
                LicenseInfoDAO.Insert(new LicenseInfo { Custid = "C1", Appcode = "A1", Status = LICENSESTATUS.NEW });
                ManualActiveForm form = new ManualActiveForm();
                Send(form, "L000009", "M1");
                Send(form, "L000001", "M1");
                Send(form, "L000002", "");
                // Three refusals in send order: an unknown number, a cancelled licence, then an
                // empty machine code.
                Assert.Equal(new[] { "License L000009 does not exist.", "License L000001 is cancelled.", "Enter the machine code." }, Ui.Messages);
                // A refused send leaves the form open for the next try.
                Assert.True(form.Visible);
                // Zero pages at a page size of 20 means none of the refusals wrote an activity
                // row.
                Assert.Equal(0, new ActivitiesDAO().GetTotalPageNo(20));
            });
        }

        [Fact]
        public void ResetClearsTheMachineAndShowsInTheResetListingAndRefusesALicenceNotActivated()
        {
            Ui.Run(delegate
            {
                LicenseTests.AddLicense(LICENSESTATUS.ACTIVATED);
                ILicenseInfo info = LicenseInfoDAO.GetLicenseInfo_ByNo("L000001");
                info.Machinecode = "M1";
                // The machine code is set so the reset has a value to clear and to record in the
                // reset listing.
                LicenseInfoDAO.Update(info);
                Send(new ResetLicenseForm(), "L000001", "New PC");
                info = LicenseInfoDAO.GetLicenseInfo_ByNo("L000001");
                // Reset empties the machine code and returns the licence to NEW. The old code M1,
                // the reason and the logged-on user go to the reset listing.
                Assert.Equal(new[] { "", LICENSESTATUS.NEW }, new[] { info.Machinecode, info.Status });
                DataRow row = Ui.OpenList(new ResetStatusControler()).gridView.GetFocusedDataRow();
                Assert.Equal(new object[] { "L000001", "M1", "New PC", "admin" }, new[] { row["licenseno"], row["machinecode"], row["reason"], row["userid"] });

                // After the first reset the licence is NEW again, so a second reset is refused.
                Send(new ResetLicenseForm(), "L000001", "Again");
                Assert.Equal("License L000001 is not activated.", Ui.Messages.Last());
            });
        }

        [Fact]
        public void ActivityListingPagesThroughItsRowsReadOnly()
        {
            Ui.Run(delegate
            {
                // 25 rows at a page size of 20 give two pages: 20 rows on page 1 and 5 on page 2.
                for (int i = 0; i < 25; i++)
                    ActivitiesDAO.Insert("L" + i, "M", "Manual");
                ListMaintenanceForm list = Ui.OpenList(new ActivityControler());
                Assert.Equal(20, list.gridControl.Rows.Count);
                Assert.Equal("Page 1 of 2", list.lbPage.Text);
                list.btnNext.PerformClick();
                Assert.Equal(5, list.gridControl.Rows.Count);
                // Next is disabled on the last page.
                Assert.False(list.btnNext.Enabled);
                // An empty context menu means this listing offers no row actions.
                Assert.Empty(list.popMenu.Items);
            });
        }

        [Fact]
        public void TestActivateShowsTheConnectionErrorOrTheStandInsRefusal()
        {
            Ui.Run(delegate
            {
                TestActivateForm form = new TestActivateForm();
                // No service is running yet, so this request fails.
                Send(form, "L000001", "M1");
                // The outcome arrives later, so the test polls Ui.Messages until the message
                // appears, with a limit of 20.
                Ui.WaitFor(() => Ui.Messages.Count == 1, 20);
                Assert.StartsWith("The request failed: ", Ui.Messages.Single());
                Process service = StartService();
                try
                {
                    Send(form, "L000001", "M1");
                    Ui.WaitFor(() => Ui.Messages.Count == 2, 20);
                    // With the service running, the request gets through and the service's refusal
                    // is shown as the second message.
                    Assert.Equal("Activation refused: licence L000001 cannot be activated on machine M1 by this server.", Ui.Messages.Last());
                }
                finally
                {
                    service.Kill();
                }
            });
        }

        [Fact]
        public void ServerTestShowsThatNoAnswerCameAtOnceWhenTheRequestFailsElseTheAnswer()
        {
            Ui.Run(delegate
            {
                ServerTestForm form = new ServerTestForm();
                DateTime start = DateTime.Now;
                Send(form, "L000001", "M1");
                // The 5-second bound shows that a failed request returns at once rather than
                // waiting out a long timeout.
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(5));
                // The message is read right after Send without polling, so this form reports
                // before Send returns.
                Assert.StartsWith("No answer came from the activation service", Ui.Messages.Single());
                Process service = StartService();
                try
                {
                    Send(form, "L000001", "M1");
                    Assert.StartsWith("Activation refused: licence L000001", Ui.Messages.Last());
                }
                finally
                {
                    service.Kill();
                }
            });
        }

        [Fact]
        public void WaitFormEndsAfterMaxWaitTimeInSecondOrWhenEvent1001003Arrives()
        {
            Ui.Run(delegate
            {
                // The work takes 3 seconds, longer than the 1-second limit below, so only the
                // limit can end the first wait.
                LoadLongProcess slow = delegate { Thread.Sleep(3000); return new ResultParam(new ParamList()); };
                WaitForm wait = new WaitForm { MaxWaitTimeInSecond = 1, LongProcessDelegate = slow };
                DateTime start = DateTime.Now;
                wait.ShowDialog();
                // The window from 0.9 to 1.9 seconds brackets the 1-second limit. Result stays
                // null because the work did not finish.
                Assert.InRange((DateTime.Now - start).TotalSeconds, 0.9, 1.9);
                Assert.Null(wait.Result);

                wait = new WaitForm { LongProcessDelegate = slow };
                // Firing the event once the form is shown ends the second wait; 1.5 seconds is
                // well under the 3 seconds the work takes.
                wait.Shown += delegate { RAFacade.Instance.GetEventManager().FireEvent(this, new EventParam(1001003, new Hashtable())); };
                start = DateTime.Now;
                wait.ShowDialog();
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(1.5));
            });
        }
    }
}
