/*
 * Base data-entry form that subclasses fill in through virtual hooks. The caller sets EditMode and
 * FormName; EnableControlByMode then writes the mode onto the banner label and runs one mode hook.
 * Save asks SaveTable for a result and a document number. On success it shows a message, sets the
 * saved flag, broadcasts the saved event and closes the form, and that flag lets OnForm_Closing
 * skip its close prompt. AddField stacks entry controls under the banner, and RunSave turns a
 * failing write into a logged error message.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SolvoRio.Common.Event;
using SolvoRio.WMS;
using SolvoRio.WMS.Constants;

using SolvoRio.com.Services;
using SolvoRio.Framework.Common;
using SolvoRio.com.Common.DataModel;

namespace SolvoRio.WMS.UI
{
    public partial class WMSDataEntryBaseForm : DevExpress.XtraEditors.XtraForm , IEventListener
    {
        /// <summary>
        /// The event that a successful save broadcasts, with the form name as "FORMNAME".
        /// </summary>
        internal const int SavedEventId = 1001002;

        /// <summary>
        /// Compared by string equality with the EDITMODE constants, and also used as the banner
        /// text and the caption of the save message.
        /// </summary>
        internal string _editMode;

        public string EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
            }
        }

        /// <summary>
        /// Appears in the save, close and log messages, and as the FORMNAME value of the saved
        /// event.
        /// </summary>
        internal string _formName;

        public string FormName
        {
            get
            {
                return _formName;
            }
            set
            {
                _formName = value;
            }
        }
        
        #region Event
        public event nsEventHandler eventHandler;
        #endregion

        public WMSDataEntryBaseForm()
        {
            InitializeComponent();
            // RunSave writes its failures to this log.
            Log =  RAFacade.Instance.GetLogService();
        }

        #region IEventListener 成员

        public virtual void FireEvent(object sender, EventParam eventArgs)
        {
        }

        public virtual void PerformEvent(object sender, EventParam e)
        {
        }

        #endregion

        private void WMSDataEntryBaseForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The banner text is set first; then the first matching mode runs and the method returns.
        /// A mode that matches none of these checks, null included, changes only the banner, and
        /// AddMode is not reached from here.
        /// </summary>
        internal virtual void EnableControlByMode()
        {
            lbEditMode.Text = _editMode;

            if (_editMode == EDITMODE.DELETE)
            {
                DeleteMode();
                return;
            }

            if (_editMode == EDITMODE.CANCEL)
            {
                CancelMode();
                return;
            }

            if (_editMode == EDITMODE.VIEW)
            {
                ViewMode();
                return;
            }

            if (_editMode == EDITMODE.EDIT)
            {
                EditEntryMode();
                return;
            }

            if (_editMode == EDITMODE.CONFIRM)
            {
                ConfirmMode();
                return;
            }

            if (_editMode == EDITMODE.PRINT)
            {
                PrintMode();
                return;
            }

            if (_editMode == EDITMODE.UPDATE)
            {
                UpdateMode();
                return;
            }
        }

        internal virtual void EditEntryMode()
        {
        }

        internal virtual void AddMode()
        {
        }

        internal virtual void DeleteMode()
        {
            lbEditMode.BackColor = Color.Red;
            EnableControls(false);
        }

        internal virtual void UpdateMode()
        {
            EnableControls(false);
        }

        internal virtual void CancelMode()
        {
            lbEditMode.BackColor = Color.Red;
            EnableControls(false);
        }

        internal virtual void ConfirmMode()
        {
            EnableControls(false);
        }

        internal virtual void ViewMode()
        {
            // Save is disabled here directly, whatever an EnableControls override covers.
            EnableControls(false);
            btnSave.Enabled = false;
        }

        internal virtual void PrintMode()
        {
        }

        internal virtual void EnableControls(bool enable)
        {
        }

        /// <summary>
        /// A failed save shows errmsg, leaves the form open and keeps _saveMode false, so closing
        /// it afterwards still asks for confirmation.
        /// </summary>
        internal virtual void btnSave_Click(object sender, EventArgs e)
        {
            string errmsg = "";
            string docNo="";
            if (SaveTable(out errmsg, out docNo) == true)
            {
                string msg = String.Format("Successfully saved {0}, document No:{1}", _formName, docNo);
                MessageBox.Show(msg, _editMode);
                // Set before Close, because Close raises FormClosing, and OnForm_Closing returns
                // early only when this flag is true.
                _saveMode = true;
                FireSuccessSavedEvent();
                this.Close();
            }
            else
            {
                MessageBox.Show(errmsg, "Error");
                _saveMode = false;
            }
        }

        /// <summary>
        /// Sends a one-entry Hashtable keyed FORMNAME, together with SavedEventId, through the
        /// shared event manager, with this form as the sender. The event fires while the form is
        /// still open.
        /// </summary>
        internal virtual void FireSuccessSavedEvent()
        {
            Hashtable ht = new Hashtable();
            ht.Add("FORMNAME", _formName);
            EventParam ep = new EventParam(SavedEventId, ht);
            IEventListener em = RAFacade.Instance.GetEventManager();
            em.FireEvent(this, ep); 
        }

        internal virtual void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Variable
        internal ILogHelper Log;

        internal bool _saveMode = false;
        #endregion

        #region Common Method

        /// <summary>
        /// Every close comes here, including the Cancel button and the window's close box. Unless a
        /// save succeeded, answering No sets e.Cancel and keeps the form open.
        /// </summary>
        internal virtual void OnForm_Closing(object sender, FormClosingEventArgs e)
        {
            if (_saveMode) return;

            if (MessageBox.Show(this, String.Format("Confirm to close {0} entry form?", _formName), "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                 e.Cancel = true;
            }
        }
        #endregion

        #region Virtual Part
        /// <summary>
        /// The default reports success with an empty document number, so the success message ends
        /// with a blank number. Overrides must assign both out values.
        /// </summary>
        internal virtual bool SaveTable(out string errmsg,out string docNo)
        {
            errmsg = "";
            docNo = "";
            return true;
        }
        #endregion

        #region Entry fields

        /// <summary>
        /// Top of the next entry row; 35 keeps it clear of the banner, which spans y 2 to 27.
        /// </summary>
        private int _nextFieldTop = 35;

        /// <summary>
        /// Places an entry control, with its caption, below the previous one, and moves the buttons
        /// below it.
        /// </summary>
        internal T AddField<T>(string caption, T editor) where T : Control
        {
            Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = caption, Location = new Point(12, _nextFieldTop + 3) });
            editor.Location = new Point(110, _nextFieldTop);
            // Editors narrower than 155 are widened, so each right edge lies at x 265 or beyond.
            editor.Width = Math.Max(editor.Width, 155);
            Controls.Add(editor);
            _nextFieldTop += editor.Height + 8;
            btnSave.Top = btnCancel.Top = _nextFieldTop + 10;
            // Width only grows, but height follows the buttons and can shrink. One 20-pixel editor
            // sits at y 35 and makes the next top 63. That puts the buttons at y 73 and the client
            // height at 73 + 23 + 12 = 108, down from 262.
            ClientSize = new Size(Math.Max(ClientSize.Width, editor.Right + 10), btnSave.Bottom + 12);
            return editor;
        }

        /// <summary>
        /// Runs the writes of a save; a failure is logged, and its message returned. "" means saved.
        /// </summary>
        internal string RunSave(Action save)
        {
            try
            {
                save();
                return "";
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to the log; the caller gets
                // only its Message.
                Log.WriteLog(String.Format("Saving {0} ({1}) failed: {2}", _formName, _editMode, ex));
                return ex.Message;
            }
        }
        #endregion

        #region Virtual Method

        /// <summary>
        /// The default returns a ResultParam around an empty ParamList.
        /// </summary>
        internal virtual ResultParam RunLongProcess()
        {
            return new ResultParam( new ParamList());
        }
        #endregion
    }
}
