using System;
using System.Windows.Forms;

namespace DemoForm
{
    /// <summary>
    /// Sends an activation request for a licence and machine to the activation service, and shows
    /// its answer, or the error, when it comes.
    /// </summary>
    public class TestActivateForm : LicenseRequestForm
    {
        public TestActivateForm()
            : base("Machine Code")
        {
            Name = "TestActivateForm";
            Text = "Test Activate";
            _formName = "TestActivate";
            btnSave.Text = "Send";
        }

        internal override void btnSave_Click(object sender, EventArgs e)
        {
            ActivationService service = new ActivationService();
            service.RequestActivateCompleted += new RequestActivateCompletedEventHandler(OnRequestActivateCompleted);
            service.RequestActivateAsync(cmbLicenseNo.Text.Trim(), txtValue.Text.Trim());
        }

        private void OnRequestActivateCompleted(object sender, RequestActivateCompletedEventArgs e)
        {
            ((ActivationService)sender).Dispose();
            MessageBox.Show(e.Error == null ? e.Result : "The request failed: " + e.Error.Message, "Test Activate");
        }
    }
}
