using System;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;

namespace SolvoRio.com.Services
{
    /// <summary>
    /// The "LicenseInfo" process strategy: it checks the constraints for delete and edit of a
    /// licence (keys LICENSEINFO and EDITMODE) in the existing database.
    /// </summary>
    internal static class LicenseInfoStrategy
    {
        /// <summary>
        /// A cancelled licence cannot be edited or cancelled again, and a licence with activation
        /// records cannot be deleted; errmsg says why.
        /// </summary>
        internal static bool IsProcessAllow(ParamList param, out string errmsg)
        {
            ILicenseInfo info = ParamListObject<ILicenseInfo>.getParam(param, "LICENSEINFO");
            string editMode = ParamListObject<string>.getParam(param, "EDITMODE");
            errmsg = "";
            if (info == null)
                return true;
            if ((editMode == EDITMODE.EDIT || editMode == EDITMODE.CANCEL) && info.Status == LICENSESTATUS.CANCELLED)
            {
                errmsg = String.Format("License {0} is cancelled: {1} is not allowed.", info.Licenseno, editMode);
            }
            else if (editMode == EDITMODE.DELETE && ActivitiesDAO.GetActivityCount(info.Licenseno) > 0)
            {
                errmsg = String.Format("License {0} has activation records and cannot be deleted.", info.Licenseno);
            }
            return errmsg == "";
        }
    }
}
