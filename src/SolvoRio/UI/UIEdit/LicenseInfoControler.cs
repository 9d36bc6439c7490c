/*
 * Drives the license list screen. The grid menu gets Add, Edit, Delete, Cancel and View items, and
 * paging goes to the LicenseInfoDAO. Each action checks the user's right on the license menu item
 * for that mode and returns null when refused. It then builds a LicenseForm, attaches the record
 * looked up by the row's license number, and shows it modally only if IsProcessAllow accepts that
 * record and mode. The form is disposed whether or not it was shown, and an empty ResultParam is
 * returned in both cases.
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
    public class LicenseInfoControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;
        private LicenseInfoDAO _dao    = new LicenseInfoDAO();
        private string _formName       = "LicenseInfo";
        private ParamList _extraPara   = new ParamList();
        
        public LicenseInfoControler()
        {
            // Gives the base class the strategy name used with the parameters built by
            // GetProcessStrategyParam.
            ProcessStrategyName = "LicenseInfo";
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
            // Stores the grid in the inherited _gridView field; the five items appear in the order
            // added.
            _gridView = gridView;
            popMenu.Items.Add(addNewToolStripMenuItem);
            popMenu.Items.Add(editToolStripMenuItem);
            popMenu.Items.Add(deleteToolStripMenuItem);
            popMenu.Items.Add(cancelToolStripMenuItem);
            popMenu.Items.Add(viewToolStripMenuItem);
        }
        public int GetTotalPageNo(int pageSize)
        {
            return _dao.GetTotalPageNo(pageSize);
        }

        public DataTable GetDataTable_ByPage(int pageno)
        {
            return _dao.GetDataTable_ByPage(pageno);
        }

        public override ResultParam ExecuteAddAction(ParamList para)
        {
            // Refusal returns null, before any form or record is created.
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE,EDITMODE.ADD))
                return null;
            
            DemoForm.LicenseForm f = new DemoForm.LicenseForm();
            f.EditMode = EDITMODE.ADD;
            // For Add, the process check gets a freshly created LicenseInfo rather than a stored
            // one; that record is not handed to the form, which opens with only its edit mode set.
            if (IsProcessAllow(GetProcessStrategyParam(LicenseInfoDAO.CreateLicenseInfo(), EDITMODE.ADD)))
            {
                f.ShowDialog();
            }
            // Runs whether or not the dialog was shown, because the form is built before the
            // IsProcessAllow check.
            f.Dispose();

            return new ResultParam(new ParamList());
        }

        public override ResultParam ExecuteEditAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE,EDITMODE.EDIT))
                return null;

            // The selected grid row must be passed under DATAROW; its Licenseno column, converted
            // to a string, is the key for reloading the record.
            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.LicenseForm f = new DemoForm.LicenseForm();
            f.EditMode = EDITMODE.EDIT;
            f.LicenseInfo = LicenseInfoDAO.GetLicenseInfo_ByNo(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Licenseno]));

            // The reloaded record, not the grid row, is what the process check sees, so its
            // decision rests on stored data.
            if (IsProcessAllow(GetProcessStrategyParam(f.LicenseInfo, EDITMODE.EDIT)))
            {
                f.ShowDialog();
            }
            f.Dispose();
            

            return new ResultParam(new ParamList());
        }

        public override ResultParam ExecuteDeleteAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE,EDITMODE.DELETE))
                return null;

            // Same row lookup and check as Edit; only the mode differs.
            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.LicenseForm f = new DemoForm.LicenseForm();
            f.EditMode = EDITMODE.DELETE;
            f.LicenseInfo = LicenseInfoDAO.GetLicenseInfo_ByNo(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Licenseno]));

            if (IsProcessAllow(GetProcessStrategyParam(f.LicenseInfo, EDITMODE.DELETE)))
            {
                f.ShowDialog();
            }
            f.Dispose();

            return new ResultParam(new ParamList());

        }


        /// <summary>
        /// Cancel follows the same path as Edit with its own access-right mode and CANCEL passed to
        /// both the form and the process check.
        /// </summary>
        public override ResultParam ExecuteCancelAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE,EDITMODE.CANCEL))
                return null;

            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.LicenseForm f = new DemoForm.LicenseForm();
            f.EditMode = EDITMODE.CANCEL;
            f.LicenseInfo = LicenseInfoDAO.GetLicenseInfo_ByNo(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Licenseno]));

            if (IsProcessAllow(GetProcessStrategyParam(f.LicenseInfo,EDITMODE.CANCEL)))
            {
                f.ShowDialog();
            }
            f.Dispose();

            return new ResultParam(new ParamList());
        }

        /// <summary>
        /// View goes through the same access-right and process checks as the changing actions.
        /// </summary>
        public override ResultParam ExecuteViewAction(ParamList para)
        {
            if(!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_LICENSE_LICENSE,EDITMODE.VIEW))
                return null;

            DataRow dr                      = ParamListObject<DataRow>.getParam(para, "DATAROW");

            DemoForm.LicenseForm f = new DemoForm.LicenseForm();
            f.EditMode = EDITMODE.VIEW;
            f.LicenseInfo = LicenseInfoDAO.GetLicenseInfo_ByNo(SolvoRio.WMS.UIUtilities.ConvertDataRowValue<string>.Convert(dr[LicenseInfoColumns.Licenseno]));

            if (IsProcessAllow(GetProcessStrategyParam(f.LicenseInfo,EDITMODE.VIEW)))
            {
                f.ShowDialog();
            }
            f.Dispose();

            return new ResultParam(new ParamList());
        }


        /// <summary>
        /// Print returns an empty result straight away, with no access-right check and no form.
        /// </summary>
        public override ResultParam ExecutePrintAction(ParamList para)
        {
            return new ResultParam(new ParamList());
       }
        /// <summary>
        /// Keys the record as LICENSEINFO and the mode as EDITMODE; both values are passed as
        /// given, including a null record if the lookup found none.
        /// </summary>
        private ParamList GetProcessStrategyParam(SolvoRio.com.Entity.ILicenseInfo profile,string editMode)
        {
            ParamList para = new ParamList();
            para.addParam("LICENSEINFO", profile);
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
        /// Exposes the inherited _recordStatus field; this class never reads or sets it itself.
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
