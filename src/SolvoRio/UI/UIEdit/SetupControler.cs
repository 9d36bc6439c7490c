using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.Base;
using SolvoRio.com.Common.DataModel;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;
using SolvoRio.WMS.UIUtilities;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// Grid controller of a setup list (customers, users, groups): add, edit and delete through its
    /// entry form, each after the access right on its menu item.
    /// </summary>
    public abstract class SetupControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;
        private readonly BaseDAO _dao;
        private readonly int _menuItemId;
        private readonly string _keyColumn;
        private string _formName;
        private ParamList _extraPara = new ParamList();

        protected SetupControler(string formName, BaseDAO dao, int menuItemId, string keyColumn)
        {
            _formName = formName;
            _dao = dao;
            _menuItemId = menuItemId;
            _keyColumn = keyColumn;
        }

        /// <summary>
        /// The entry form, holding the stored record of the key, or a new record when key is null.
        /// </summary>
        internal abstract WMSDataEntryBaseForm CreateEntryForm(string key);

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
            if (!IsAccessRightGranted_ByID(_menuItemId, editMode))
                return null;
            WMSDataEntryBaseForm f = CreateEntryForm(dr == null ? null : ConvertDataRowValue<string>.Convert(dr[_keyColumn]));
            f.EditMode = editMode;
            f.ShowDialog();
            f.Dispose();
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
