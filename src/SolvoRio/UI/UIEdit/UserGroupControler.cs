using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.AccessRight;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// Grid controller for user groups: add, edit and delete, each after the access right on its menu
    /// item, through UserGroupForm.
    /// </summary>
    public class UserGroupControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;
        private UserGroupDAO _dao = new UserGroupDAO();
        private string _formName = "UserGroup";
        private ParamList _extraPara = new ParamList();

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }

        public void SetupPopMenu(ContextMenuStrip popMenu, GridView gridView)
        {
            _gridView = gridView;
            popMenu.Items.Add(addNewToolStripMenuItem);
            popMenu.Items.Add(editToolStripMenuItem);
            popMenu.Items.Add(deleteToolStripMenuItem);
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
            return ShowEntryForm(EDITMODE.ADD, null);
        }

        public override ResultParam ExecuteEditAction(ParamList para)
        {
            return ShowEntryForm(EDITMODE.EDIT, ParamListObject<DataRow>.getParam(para, "DATAROW"));
        }

        public override ResultParam ExecuteDeleteAction(ParamList para)
        {
            return ShowEntryForm(EDITMODE.DELETE, ParamListObject<DataRow>.getParam(para, "DATAROW"));
        }

        /// <summary>
        /// Null when the right is missing. The record is reloaded by the key of the row.
        /// </summary>
        private ResultParam ShowEntryForm(string editMode, DataRow dr)
        {
            if (!IsAccessRightGranted_ByID(MAINMENUITEM.HOME_ACCESSRIGHTS_GROUP, editMode))
                return null;
            DemoForm.UserGroupForm f = new DemoForm.UserGroupForm();
            f.EditMode = editMode;
            if (dr != null)
                f.UserGroup = UserGroupDAO.GetUserGroup_ByID(ConvertDataRowValue<string>.Convert(dr[UserGroupColumns.Groupid]));
            f.ShowDialog();
            return new ResultParam(new ParamList());
        }

        public ParamList ExtraParam
        {
            get { return _extraPara; }
            set { _extraPara = value; }
        }

        public object StatusClassObject
        {
            get { return _statusClassObject; }
            set { _statusClassObject = value; }
        }

        public string RecordStatus
        {
            get { return _recordStatus; }
            set { _recordStatus = value; }
        }
    }
}
