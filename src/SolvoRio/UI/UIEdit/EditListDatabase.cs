/*
 * Gives list-maintenance screens a shared popup menu and shared permission checks. The constructor
 * builds eight menu items and wires their Click events. Six of the handlers put the grid's focused
 * row into a ParamList under "DATAROW" and pass it to a matching virtual Execute action, whose
 * base versions return an empty result; the Close and Refresh handlers do nothing. Subclasses set
 * ProcessStrategyName and the grid view and override the Execute actions. They can also call the
 * access-right and process-strategy checks, which both ask RAFacade and show a message box when
 * the answer is no.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using SolvoRio.com.Common;
using SolvoRio.com.Common.DataModel;
using SolvoRio.Com.Common;
using SolvoRio.com.Entity;
using System.Data;
using SolvoRio.com.Services;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// The controllers deriving from it assign _gridView in their SetupPopMenu and add their own
    /// paging and form data on top of this menu logic.
    /// </summary>
    public abstract class EditListDatabase
    {
        /// <summary>
        /// Link to gridcontrol in list maintenance screen
        /// </summary>
        internal GridView _gridView;
        #region Define popmenu items

        //Below is those events for the peformances of popuped menu
        // as well as their names
        internal System.Windows.Forms.ToolStripMenuItem addNewToolStripMenuItem;
        /// <summary>
        /// Each item is created in the constructor and has its Click wired once in SubscribeEvents;
        /// this class never adds them to a menu strip.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cancelToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        #endregion

        /// <summary>
        /// default process strategy is default strategy
        /// </summary>
        private string _processStrategyName;
        /// <summary>
        /// Names the strategy that GetProcessStrategy sends to the back end; it stays null until a
        /// subclass constructor sets it.
        /// </summary>
        internal string ProcessStrategyName
        {
            get { return _processStrategyName; }
            set { _processStrategyName = value; }
        }

        /// <summary>
        /// Defaults to "ALL"; derived controllers read and write it through their RecordStatus
        /// property.
        /// </summary>
        internal string _recordStatus = "ALL";

        //Consturctor
        /// <summary>
        /// declare a supporting data for a grid
        /// </summary>
        public EditListDatabase()
        {
            // The items must exist before SubscribeEvents runs, because it attaches to each one.
            // Reversing the order throws NullReferenceException.
            addNewToolStripMenuItem = new ToolStripMenuItem("Add");
            editToolStripMenuItem = new ToolStripMenuItem("Edit");
            deleteToolStripMenuItem = new ToolStripMenuItem("Delete");
            printToolStripMenuItem = new ToolStripMenuItem("Print");
            refreshToolStripMenuItem = new ToolStripMenuItem("Refresh");
            closeToolStripMenuItem = new ToolStripMenuItem("Close");
            cancelToolStripMenuItem = new ToolStripMenuItem("Cancel");
            viewToolStripMenuItem = new ToolStripMenuItem("View");

            SubscribeEvents();
        }

        /// <summary>
        /// A second call would attach every handler again, so one click would run its action twice;
        /// the constructor calls it exactly once.
        /// </summary>
        internal void SubscribeEvents()
        {
            addNewToolStripMenuItem.Click += new EventHandler(addNewToolStripMenuItem_Click);
            editToolStripMenuItem.Click += new EventHandler(editToolStripMenuItem_Click);
            deleteToolStripMenuItem.Click += new EventHandler(deleteToolStripMenuItem_Click);
            printToolStripMenuItem.Click += new EventHandler(printToolStripMenuItem_Click);
            refreshToolStripMenuItem.Click += new EventHandler(refreshToolStripMenuItem_Click);
            closeToolStripMenuItem.Click += new EventHandler(closeToolStripMenuItem_Click);
            cancelToolStripMenuItem.Click += new EventHandler(cancelToolStripMenuItem_Click);
            viewToolStripMenuItem.Click += new EventHandler(viewToolStripMenuItem_Click);
        }


        /// <summary>
        /// View, Cancel, Print, Delete, Edit and Add all work this way: capture the focused row,
        /// then hand it to the overridable Execute method. The ResultParam that method returns is
        /// discarded here.
        /// </summary>
        internal virtual void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParamList param = GetParam();
            ExecuteViewAction(param);
        }

        internal virtual void cancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParamList param = GetParam();
            ExecuteCancelAction(param);
        }

        /// <summary>
        /// Close and Refresh build no ParamList, so they never touch _gridView; any behaviour for
        /// them has to come from a subclass override.
        /// </summary>
        internal virtual void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //to be implemented in subclass
            
        }

        internal virtual void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //to be implemented in subclass
        }

        internal virtual void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParamList param = GetParam();
            ExecutePrintAction(param); 
        }

        /// <summary>
        /// Reads _gridView, so the grid must be assigned before any of the six row-based handlers
        /// fires, or this throws NullReferenceException.
        /// </summary>
        internal ParamList GetParam()
        {
            //Get current record
            ParamList param = new ParamList();
            // The DATAROW entry is whatever row the grid reports as focused, and the Add action
            // receives it too.
            DataRow row = _gridView.GetFocusedDataRow();
            param.addParam("DATAROW", row);
            return param;
        }

         internal virtual void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParamList param = GetParam();
            ExecuteDeleteAction(param);
        }

        internal virtual void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ParamList param = GetParam();
            ExecuteEditAction(param);
        }

        internal virtual void addNewToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ParamList param = GetParam();
            ExecuteAddAction(param);
        }


        #region === Virtual Methods for subclass to override ===
        /// <summary>
        /// Used when no row is focused: only Add, Refresh and Close stay enabled, because the other
        /// five each pass the focused row on to their action.
        /// </summary>
        public virtual void SetupPopMenu_WhenNoInRow()
        {
            this.addNewToolStripMenuItem.Enabled = true;
            this.editToolStripMenuItem.Enabled = false;
            this.deleteToolStripMenuItem.Enabled = false;
            this.printToolStripMenuItem.Enabled = false;
            this.cancelToolStripMenuItem.Enabled = false;
            this.viewToolStripMenuItem.Enabled = false;
            this.refreshToolStripMenuItem.Enabled = true;
            this.closeToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// Enables all eight items; a subclass override can narrow this for its own screen.
        /// </summary>
        public virtual void SetupPopMenu_WhenInRow()
        {
            this.addNewToolStripMenuItem.Enabled = true;
            this.editToolStripMenuItem.Enabled = true;
            this.deleteToolStripMenuItem.Enabled = true;
            this.printToolStripMenuItem.Enabled = true;
            this.cancelToolStripMenuItem.Enabled = true;
            this.viewToolStripMenuItem.Enabled = true;
            this.refreshToolStripMenuItem.Enabled = true;
            this.closeToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// The base actions do nothing and return a ResultParam wrapping an empty ParamList;
        /// subclasses override whichever actions their screen supports.
        /// </summary>
        public virtual ResultParam ExecuteAddAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }

        public virtual ResultParam ExecuteEditAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }

        public virtual ResultParam ExecuteDeleteAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }

        public virtual ResultParam ExecuteCancelAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }

        public virtual ResultParam ExecutePrintAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }

        public virtual ResultParam ExecuteViewAction(ParamList para)
        {
            return new ResultParam(new ParamList());
        }
        #endregion

        /// <summary>
        /// All subclass must use this method to control the access right.
        /// If a user has no access right, they cannot use the option.
        /// </summary>
        /// <param name="menuoptionId"></param>
        /// <param name="editMode"></param>
        /// <returns></returns>
        internal bool IsAccessRightGranted_ByID(int menuoptionId, string editMode)
        {
            // The menu option ID and edit mode go straight to RAFacade; this method adds only the
            // message, shown modally before false is returned.
            bool isAllow = RAFacade.Instance.IsAccessRightGranted_ByID(menuoptionId, editMode);
            if (!isAllow)                        //if not grant access right, show message
            {
                System.Windows.Forms.MessageBox.Show("You don't have the required access rights on this option.");
            }
            return isAllow;
        }

         /// <summary>
        /// This method check the constrain (for delete, edit) in the exist database.  
        /// If return false, not allow to perform action and show notice to the users
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        internal virtual bool IsProcessAllow(ParamList param)
        {
            // Runs the configured strategy and expects its result ParamList to carry "ISALLOW" as
            // a bool and "ERRMSG" as a string; the message is shown only when the action is
            // refused.
            ResultParam result = GetProcessStrategy(param);
            bool isAllow = ParamListObject<bool>.getParam(result.ParamList, "ISALLOW");
            string errmsg = ParamListObject<string>.getParam(result.ParamList, "ERRMSG");
            if (!isAllow)
            {
                System.Windows.Forms.MessageBox.Show(errmsg);
            }
            return isAllow;
        }

        /// <summary>
        /// According to the strategyname, invoke the back request to get the check result
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        internal virtual ResultParam GetProcessStrategy(ParamList param)
        {
            // The request type is fixed as "Strategy" and the command name is
            // _processStrategyName, so the outcome depends on which name the subclass set.
            RequestParam request = new RequestParam("Strategy", this._processStrategyName, param);
            return RAFacade.Instance.DispatchBizCommand(request);
        }
    }
}
