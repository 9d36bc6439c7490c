using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using SolvoRio.com.Common;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.Services;
using SolvoRio.Common.Event;
namespace SolvoRio.WMS.UI
{
    public partial class WaitForm : XtraForm,IEventListener
    {
        /// <summary>
        /// PerformEvent compares against this id. All other event ids are ignored.
        /// </summary>
        private const int DataReadCompletedEventId = 1001003;

        private LoadLongProcess _longprocess;
        private ResultParam _result;
        private int _secondPassed;
        /// <summary>
        /// Counted in timer ticks. timer1 fires every 1000 ms, so each tick is one second.
        /// </summary>
        private int _maxWaitTimeInSecond = 30;
        private IAsyncResult _loadresult;
        private string _message;

        /// <summary>
        /// Shown in lbMsg on Load, so set it before showing the form.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// The max wait time for invoking a long time operation
        /// The default wait is 30 seconds
        /// </summary>
        public int MaxWaitTimeInSecond
        {
            set { _maxWaitTimeInSecond = value; }
        }

        /// <summary>
        /// Get the result by invoking the Longprocess delegate function
        /// If 
        /// 1.Not result or
        /// 2.Exception occurs or
        /// 3.Timeout occurso
        /// then it return null
        /// </summary>
        public ResultParam Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Set a Longprocess delegate function
        /// </summary>
        public LoadLongProcess LongProcessDelegate
        {
            set { _longprocess = value; }
        }

        public WaitForm()
        {
            InitializeComponent();
            this.timer1.Tick += new EventHandler(timer1_Tick);
        }
        
        private void WaitForm_Load(object sender, EventArgs e)
        {
            // Registers with the event manager while shown, so that PerformEvent can close the
            // form when the data-read event arrives.
            RAFacade.Instance.GetEventManager().AddListener(this);
            // Reset so that each showing starts with a null Result and a zero count.
            _result = null;
            _secondPassed = 0;
            SetText(this.lbMsg, _message);
            StartTimer();
            // LongProcessDelegate must be set before Load. The delegate runs on a pool thread, and
            // its callback arrives there too, not on the UI thread.
            _loadresult = _longprocess.BeginInvoke(new AsyncCallback(OnLongProcessCallBack), null);
            //if no process,immediately exit
            if (_loadresult == null)
                StopProcess();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RAFacade.Instance.GetEventManager().RemoveListener(this);
            base.OnFormClosed(e);
        }

        private void StopProcess()
        {
            StopTimer();
            CloseForm();

        }
        /// <summary>
        /// Runs on the worker thread. If EndInvoke throws, _result is null, and the form closes at
        /// once all the same.
        /// </summary>
        private void OnLongProcessCallBack(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult result = (System.Runtime.Remoting.Messaging.AsyncResult)ar;
            try
            {
                LoadLongProcess worker = (LoadLongProcess)result.AsyncDelegate;
                _result = worker.EndInvoke(ar);
            }
            catch
            {
                _result = null;
            }
            StopProcess();
        }
 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With the default 30, the check first passes on tick 30, so the form closes after
            // 30 seconds.
            _secondPassed++;
            SetText(lbSec, _secondPassed.ToString());
            if (_secondPassed >= _maxWaitTimeInSecond)
            {
                StopProcess();
            }
        }

        private void StartTimer(){
            this.timer1.Enabled = true;
            this.timer1.Start();
        }

        private void StopTimer()
        {
            this.timer1.Enabled = false;
            this.timer1.Stop();
        }

        /// <summary>
        /// cross thread set label caption  
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="text"></param>
        private void SetText(System.Windows.Forms.Control ctrl, string text)
        {
            try
            {
                // Invoke blocks the calling thread until the UI thread has set the text.
                if (ctrl.InvokeRequired)
                {
                    SetControlText d = new SetControlText(SetText);
                    ctrl.Invoke(d, new object[] { ctrl, text });
                }
                else
                {
                    ctrl.Text = text;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void CloseForm()
        {
            try
            {
                // The callback and events can arrive off the UI thread, so Close is marshalled to
                // it.
                if (this.InvokeRequired)
                {
                    CloseHandle h = new CloseHandle(CloseForm);
                    this.Invoke(h);
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private delegate void SetControlText(System.Windows.Forms.Control ctrl, string text);
        private delegate void CloseHandle();

        /// <summary>
        /// This only closes the form. The background delegate keeps running, and it may still set
        /// _result later.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            //stopprocess by user manually
            CloseForm();
        }

        public event nsEventHandler eventHandler;


        public void FireEvent(object sender, EventParam eventArgs)
        {
            if (eventHandler != null)
                eventHandler(this, eventArgs);
        }

        public void PerformEvent(object sender, EventParam e)
        {
            switch(e.EventID)
            {
                // Any sender's data-read event closes the form, whether or not the long process
                // has finished.
                case DataReadCompletedEventId: CloseForm();
                    break;
                default:break;
            }
        }
    }
}
