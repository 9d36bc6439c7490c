using System;
using System.Windows.Forms;
using SolvoRio.com.Common.DataModel;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Sends a request to the activation service on a worker thread, under WaitForm, and shows the
    /// answer or that none came.
    /// </summary>
    public class ServerTestForm : LicenseRequestForm
    {
        private string _licenseno;
        private string _machinecode;

        public ServerTestForm()
            : base("Machine Code")
        {
            Name = "ServerTestForm";
            Text = "Server Test";
            _formName = "ServerTest";
            btnSave.Text = "Send";
        }

        internal override void btnSave_Click(object sender, EventArgs e)
        {
            _licenseno = cmbLicenseNo.Text.Trim();
            _machinecode = txtValue.Text.Trim();
            WaitForm wait = new WaitForm();
            wait.Message = "Waiting for the activation service...";
            wait.MaxWaitTimeInSecond = 15;
            wait.LongProcessDelegate = new LoadLongProcess(RunLongProcess);
            wait.ShowDialog(this);
            string answer = wait.Result == null ? null : ParamListObject<string>.getParam(wait.Result.ParamList, "ANSWER");
            wait.Dispose();
            MessageBox.Show(answer ?? "No answer came from the activation service: it is not running, it timed out or the wait was stopped.", "Server Test");
        }

        /// <summary>
        /// Runs on WaitForm's worker thread; a failed request throws, and WaitForm then has no
        /// Result.
        /// </summary>
        internal override ResultParam RunLongProcess()
        {
            ParamList result = new ParamList();
            using (ActivationService service = new ActivationService())
            {
                result.addParam("ANSWER", service.RequestActivate(_licenseno, _machinecode));
            }
            return new ResultParam(result);
        }
    }
}
