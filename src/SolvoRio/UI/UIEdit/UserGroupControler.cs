/*
 * Sets up the setup list for user groups: the group query for paging, the group rights menu item
 * for access checks, and groupid as the key passed to CreateEntryForm.
 */
using SolvoRio.com.AccessRight;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UI;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// Grid controller for user groups and their rights, kept through UserGroupForm.
    /// </summary>
    public class UserGroupControler : SetupControler
    {
        public UserGroupControler()
            : base("UserGroup", new UserGroupDAO(), MAINMENUITEM.HOME_ACCESSRIGHTS_GROUP, UserGroupColumns.Groupid)
        {
        }

        internal override WMSDataEntryBaseForm CreateEntryForm(string key)
        {
            DemoForm.UserGroupForm f = new DemoForm.UserGroupForm();
            // A null key means Add, so no stored group is loaded; otherwise the lookup may still
            // give null if the row is gone.
            if (key != null)
                f.UserGroup = UserGroupDAO.GetUserGroup_ByID(key);
            return f;
        }
    }
}
