/*
 * Sets up the setup list for users: the user query for paging, the user rights menu item for
 * access checks, and userid as the key passed to CreateEntryForm.
 */
using SolvoRio.com.AccessRight;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Common.TableColumns;
using SolvoRio.WMS.UI;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// Grid controller for users, kept through UserProfileForm.
    /// </summary>
    public class UserProfileControler : SetupControler
    {
        public UserProfileControler()
            : base("UserProfile", new UserProfileDAO(), MAINMENUITEM.HOME_ACCESSRIGHTS_USER, UserProfileColumns.Userid)
        {
        }

        internal override WMSDataEntryBaseForm CreateEntryForm(string key)
        {
            DemoForm.UserProfileForm f = new DemoForm.UserProfileForm();
            // A null key means Add, so no stored user is loaded; otherwise the lookup may still
            // give null if the row is gone.
            if (key != null)
                f.UserProfile = UserProfileDAO.GetUserProfile_ByID(key);
            return f;
        }
    }
}
