using System.Windows.Forms;
using SolvoRio.Com.Common;
using SolvoRio.com.Common.Common;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.Common.Utilities;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.Framework.Common;

namespace SolvoRio.com.Services
{
    /// <summary>
    /// The screens' one way to the services: logon and access rights, business commands, events,
    /// the log and the XML serializer.
    /// </summary>
    public class RAFacade
    {
        private static readonly RAFacade _instance = new RAFacade();

        private readonly EventManager _eventManager = new EventManager();
        private readonly ILogHelper _logService = new LogHelper();
        private readonly XMLSerializerService _xmlSerializerServ = new XMLSerializerService();
        private UserProfile _logonUserProfile;

        public static RAFacade Instance
        {
            get { return _instance; }
        }

        public Form GetLoginForm()
        {
            return new DemoForm.LoginForm();
        }

        /// <summary>
        /// Logs the user on when the password is the user's; after a wrong one nobody is logged on.
        /// </summary>
        public bool Logon(string userid, string password)
        {
            UserProfile profile = UserProfileDAO.GetUserProfile_ByID(userid);
            _logonUserProfile = profile != null && profile.Password == password ? profile : null;
            return _logonUserProfile != null;
        }

        /// <summary>
        /// The logged-on user, or null until a logon succeeds.
        /// </summary>
        public UserProfile GetLogonUserProfile()
        {
            return _logonUserProfile;
        }

        /// <summary>
        /// Whether the logged-on user's group holds any right on the ribbon item.
        /// </summary>
        public bool IsCanAccess_ByID(int itemId)
        {
            return _logonUserProfile != null && UserGroupDAO.HasRight(_logonUserProfile.Groupid, itemId, null);
        }

        /// <summary>
        /// Whether the logged-on user's group holds the right on the ribbon item in that edit mode.
        /// </summary>
        public bool IsAccessRightGranted_ByID(int menuId, string editMode)
        {
            return _logonUserProfile != null && editMode != null && UserGroupDAO.HasRight(_logonUserProfile.Groupid, menuId, editMode);
        }

        /// <summary>
        /// Runs a business command. A "Strategy" command runs the process strategy that it names
        /// and answers ISALLOW and ERRMSG; an unknown or empty name allows.
        /// </summary>
        public ResultParam DispatchBizCommand(RequestParam request)
        {
            bool isAllow = true;
            string errmsg = "";
            if (request.RequestType == "Strategy" && request.RequestName == "LicenseInfo")
            {
                isAllow = LicenseInfoStrategy.IsProcessAllow(request.ParamList, out errmsg);
            }
            ParamList result = new ParamList();
            result.addParam("ISALLOW", isAllow);
            result.addParam("ERRMSG", errmsg);
            return new ResultParam(result);
        }

        public EventManager GetEventManager()
        {
            return _eventManager;
        }

        public ILogHelper GetLogService()
        {
            return _logService;
        }

        public XMLSerializerService GetXMLSerializerServ()
        {
            return _xmlSerializerServ;
        }
    }
}
