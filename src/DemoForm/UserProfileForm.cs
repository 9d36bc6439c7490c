/*
 * Edits one user. The constructor fills the group list from the user-group table. Load copies the
 * record, or an empty new one, into the fields. SaveTable copies the fields back, requires an id
 * and a group, and then inserts, deletes or updates through RunSave according to _editMode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;
using SolvoRio.WMS.UI;

namespace DemoForm
{
    /// <summary>
    /// Entry form of a user: id, name, password and group. Without a UserProfile it adds a new one.
    /// </summary>
    public class UserProfileForm : WMSDataEntryBaseForm
    {
        internal TextEdit txtUserId;
        internal TextEdit txtUserName;
        internal TextEdit txtPassword;
        internal ComboBoxEdit cmbGroup;
        private UserProfile _userProfile;

        public UserProfile UserProfile
        {
            get { return _userProfile; }
            set { _userProfile = value; }
        }

        public UserProfileForm()
        {
            Name = "UserProfileForm";
            Text = "User";
            _formName = "UserProfile";
            txtUserId = AddField("User Id", new TextEdit());
            txtUserName = AddField("Name", new TextEdit());
            txtPassword = AddField("Password", new TextEdit { PasswordChar = '*' });
            // DropDownList limits the group to the ids loaded below, read from the first column of
            // each row.
            cmbGroup = AddField("Group", new ComboBoxEdit { DropDownStyle = ComboBoxStyle.DropDownList });
            // The list is read when the form is built, so groups added while it is open do not
            // appear.
            foreach (DataRow dr in UserGroupDAO.GetUserGroupTable().Rows)
                cmbGroup.Properties.Items.Add(dr[0]);
            Load += new EventHandler(UserProfileForm_Load);
        }

        private void UserProfileForm_Load(object sender, EventArgs e)
        {
            if (_userProfile == null)
                _userProfile = new UserProfile();
            txtUserId.Text = _userProfile.Userid;
            txtUserName.Text = _userProfile.Username;
            // The stored password is put back into the masked field, so saving an edit without
            // touching it keeps the password.
            txtPassword.Text = _userProfile.Password;
            cmbGroup.Text = _userProfile.Groupid;
            EnableControlByMode();
        }

        internal override void EditEntryMode()
        {
            // The user id is locked when an existing user is edited, since it is the key passed to
            // Delete and docNo.
            txtUserId.Enabled = false;
        }

        internal override void EnableControls(bool enable)
        {
            txtUserId.Enabled = txtUserName.Enabled = txtPassword.Enabled = cmbGroup.Enabled = enable;
        }

        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            _userProfile.Userid = txtUserId.Text.Trim();
            _userProfile.Username = txtUserName.Text.Trim();
            // The password is saved untrimmed, so spaces count; LoginForm also sends it untrimmed.
            _userProfile.Password = txtPassword.Text;
            _userProfile.Groupid = cmbGroup.Text;
            // Groupid is empty when no group is chosen, since the list allows no typing; an empty
            // name is accepted.
            errmsg = _userProfile.Userid == "" || _userProfile.Groupid == "" ? "Enter the user id and choose the group." : "";
            if (errmsg == "")
            {
                errmsg = RunSave(delegate
                {
                    if (_editMode == EDITMODE.ADD)
                        UserProfileDAO.Insert(_userProfile);
                    else if (_editMode == EDITMODE.DELETE)
                        UserProfileDAO.Delete(_userProfile.Userid);
                    else
                        UserProfileDAO.Update(_userProfile);
                });
            }
            docNo = _userProfile.Userid;
            return errmsg == "";
        }
    }
}
