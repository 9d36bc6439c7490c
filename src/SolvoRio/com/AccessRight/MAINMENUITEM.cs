namespace SolvoRio.com.AccessRight
{
    /// <summary>
    /// The ribbon items whose rights a user group holds: each value is the item's Id in StartForm.
    /// </summary>
    public class MAINMENUITEM
    {
        public const int HOME_LICENSE_LICENSE = 0;
        public const int HOME_SELFTEST_TEST_ACTIVATE = 1;
        public const int HOME_SELFTEST_SERVER_TEST = 2;
        public const int HOME_SETUP_CUSTOMER = 3;
        public const int HOME_SETUP_APP_CODE = 4;
        public const int HOME_ACTIVITIES_LISTING = 5;
        public const int HOME_LICENSE_MANUAL_ACTIVATION = 6;
        public const int HOME_LICENSE_RESET_STATUS = 7;
        public const int HOME_RESETSTATUS_LISTING = 8;
        public const int HOME_SELFTEST_VIEW_LICENSE = 9;
        public const int HOME_ACCESSRIGHTS_USER = 10;
        public const int HOME_ACCESSRIGHTS_GROUP = 11;
    }
}
