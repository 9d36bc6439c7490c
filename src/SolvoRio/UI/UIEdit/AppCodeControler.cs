/*
 * Drives the app-code list screen. The grid's context menu gets Add, Edit and Delete items, and
 * paging calls go straight to the AppCodeDAO. Each action first checks the user's right on the
 * app-code setup menu item for that mode and returns null when refused. Otherwise it opens
 * AppCodeFrm modally in that mode, loading the selected record for Edit and Delete. When the
 * dialog closes it returns a ResultParam wrapping an empty ParamList.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.Common.Utilities;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.WMS.Constants;
using SolvoRio.Common;
using SolvoRio.Common.TableColumns;
using SolvoRio.com.AccessRight;

namespace SolvoRio.UI.UIEdit
{
    public class AppCodeControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;
        private AppCodeDAO _dao = new AppCodeDAO();
        private string _formName = "AppCode";
        private ParamList _extraPara = new ParamList();
        
        public AppCodeControler()
        {
            // ProcessStrategyName is not declared here, so it is a base-class property; this value
            // names the app-code screen to it.
            ProcessStrategyName = "AppCode";
        }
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
        public void SetupPopMenu(ContextMenuStrip popMenu,GridView gridView)
        {
            // Keeps the grid in the inherited _gridView field; the three items are appended in
            // this order, which is the order they show in the menu.
            _gridView = gridView;
            popMenu.Items.Add(addNewToolStripMenuItem);
            popMenu.Items.Add(editToolStripMenuItem);
            popMenu.Items.Add(deleteToolStripMenuItem);
        }
        public int GetTotalPageNo(int pageSize)
        {
            // The page count comes entirely from the DAO for the given page size; nothing is
            // cached here.
            return _dao.GetTotalPageNo(pageSize);
        }

        public DataTable GetDataTable_ByPage(int pageno)
        {
            return _dao.GetDataTable_ByPage(pageno);
        }

        public override ResultParam ExecuteAddAction(ParamList para)
        {
            // A null return means the access right was refused, which callers can tell apart from
            // the empty ResultParam returned after the dialog.
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_SETUP_APP_CODE,EDITMODE.ADD))
                return null;
            
            DemoForm.AppCodeFrm f               = new DemoForm.AppCodeFrm();
            f.EditMode           = EDITMODE.ADD;
            // ShowDialog blocks until the user closes the form, and a form shown modally is not
            // disposed on close, hence the explicit Dispose.
            f.ShowDialog();
            f.Dispose();

            return new ResultParam(new ParamList());
        }

        public override ResultParam ExecuteEditAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_SETUP_APP_CODE,EDITMODE.EDIT))
                return null;
            // The caller must pass the selected grid row under the key DATAROW; its Appcode column
            // is converted to a string and used to reload the full record for the form.
            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.AppCodeFrm f = new DemoForm.AppCodeFrm();
            f.EditMode = EDITMODE.EDIT;
            f.AppCode = AppCodeDAO.GetAppCode_ByID(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Appcode]));

            f.ShowDialog();
            f.Dispose();

            return new ResultParam(new ParamList());
        }

        public override ResultParam ExecuteDeleteAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_SETUP_APP_CODE, EDITMODE.DELETE))
                return null;

            // Same row lookup as ExecuteEditAction; only the mode given to the form differs.
            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.AppCodeFrm f = new DemoForm.AppCodeFrm();
            f.EditMode = EDITMODE.DELETE;
            f.AppCode = AppCodeDAO.GetAppCode_ByID(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[AppCodeColumns.Appcode]));
            
            f.ShowDialog();
            f.Dispose();

            return new ResultParam(new ParamList());

        }

        /// <summary>
        /// Packs the record and mode under the keys AppCode and EDITMODE, the same shape the
        /// license controller builds for IsProcessAllow.
        /// </summary>
        private ParamList GetProcessStrategyParam(SolvoRio.com.Entity.IAppCode profile,string editMode)
        {
            ParamList para = new ParamList();
            para.addParam("AppCode", profile);
            para.addParam("EDITMODE", editMode);
            return para;
        }
        public ParamList ExtraParam
        {
            get
            {
                return _extraPara;
            }
            set
            {
                _extraPara = value;
            }
        }
        public object StatusClassObject
        {
            get
            {
                return _statusClassObject;
            }
            set
            {
                _statusClassObject = value;
            }
        }
        /// <summary>
        /// Exposes the inherited _recordStatus field; nothing in this class reads or sets it.
        /// </summary>
        public string RecordStatus
        {
            get
            {
                return _recordStatus;
            }
            set
            {
                _recordStatus = value;
            }
        }
        
    }
}
