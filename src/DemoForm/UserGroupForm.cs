/*
 * Edits a user group and its rights. The constructor builds one check item for each pair of menu
 * item and edit mode, and Load ticks the pairs stored for the group. SaveTable saves the group and
 * then passes the ticked pairs to SaveRights. The check list and _rights are filled in the same
 * loop, so an item's index in one is its index in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DemoForm.Utility;
using SolvoRio.com.AccessRight;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Entry form of a user group and its rights: one check for each ribbon item (MAINMENUITEM)
    /// and edit mode (EDITMODE). Without a UserGroup it adds a new one.
    /// </summary>
    public class UserGroupForm : WMSDataEntryBaseForm
    {
        internal TextEdit txtGroupId;
        internal TextEdit txtDescription;
        internal CheckedListBox chkRights;
        /// <summary>
        /// Pairs of menu id and edit mode, parallel to chkRights.Items: entry i is the right of
        /// check item i.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _rights = new List<KeyValuePair<int, string>>();
        private UserGroup _userGroup;

        public UserGroup UserGroup
        {
            get { return _userGroup; }
            set { _userGroup = value; }
        }

        public UserGroupForm()
        {
            Name = "UserGroupForm";
            Text = "Group";
            _formName = "UserGroup";
            txtGroupId = AddField("Group Id", new TextEdit());
            txtDescription = AddField("Description", new TextEdit());
            chkRights = AddField("Rights", new CheckedListBox { CheckOnClick = true, Width = 300, Height = 250 });
            // Every public field of MAINMENUITEM is read with a null target and cast to int, so
            // each must be a static int. With M fields and E edit modes the list has M×E items.
            // For example, with E = 5, the item for field index 1 and mode index 2 sits at index
            // 1×5+2 = 7.
            foreach (FieldInfo item in typeof(MAINMENUITEM).GetFields())
            {
                foreach (string editMode in DevExpressUtil.RetrieveFieldFrConstantClass(new EDITMODE()))
                {
                    _rights.Add(new KeyValuePair<int, string>((int)item.GetValue(null), editMode));
                    chkRights.Items.Add(item.Name + ": " + editMode);
                }
            }
            Load += new EventHandler(UserGroupForm_Load);
        }

        private void UserGroupForm_Load(object sender, EventArgs e)
        {
            if (_userGroup == null)
                _userGroup = new UserGroup();
            txtGroupId.Text = _userGroup.Groupid;
            txtDescription.Text = _userGroup.Description;
            foreach (DataRow dr in UserGroupDAO.GetRights(_userGroup.Groupid).Rows)
            {
                // KeyValuePair compares by value, so a stored row matches the item built for the
                // same menu id and mode; a row with no such item gives -1 and is skipped.
                int index = _rights.IndexOf(new KeyValuePair<int, string>(Convert.ToInt32(dr["menuid"]), Convert.ToString(dr["editmode"])));
                if (index >= 0)
                    chkRights.SetItemChecked(index, true);
            }
            EnableControlByMode();
        }

        internal override void EditEntryMode()
        {
            txtGroupId.Enabled = false;
        }

        internal override void EnableControls(bool enable)
        {
            txtGroupId.Enabled = txtDescription.Enabled = chkRights.Enabled = enable;
        }

        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            _userGroup.Groupid = txtGroupId.Text.Trim();
            _userGroup.Description = txtDescription.Text.Trim();
            errmsg = _userGroup.Groupid == "" ? "Enter the group id." : "";
            if (errmsg == "")
            {
                errmsg = RunSave(delegate
                {
                    // Delete returns before SaveRights, so no rights are saved for a deleted
                    // group.
                    if (_editMode == EDITMODE.DELETE)
                    {
                        UserGroupDAO.Delete(_userGroup.Groupid);
                        return;
                    }
                    if (_editMode == EDITMODE.ADD)
                        UserGroupDAO.Insert(_userGroup);
                    else
                        UserGroupDAO.Update(_userGroup);
                    List<KeyValuePair<int, string>> granted = new List<KeyValuePair<int, string>>();
                    // CheckedIndices are positions in chkRights, so they index _rights directly.
                    foreach (int index in chkRights.CheckedIndices)
                        granted.Add(_rights[index]);
                    UserGroupDAO.SaveRights(_userGroup.Groupid, granted);
                });
            }
            docNo = _userGroup.Groupid;
            return errmsg == "";
        }
    }
}
