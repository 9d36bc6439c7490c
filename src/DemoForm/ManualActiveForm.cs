/*
 * Validates a typed licence number and machine code. Then, in one RunSave call, it stores the
 * machine code with status ACTIVATED and adds an activity record marked "Manual".
 */
using System;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.WMS.Constants;

namespace DemoForm
{
    /// <summary>
    /// Activates a licence by hand on a machine, and records the activation.
    /// </summary>
    public class ManualActiveForm : LicenseRequestForm
    {
        public ManualActiveForm()
            : base("Machine Code")
        {
            Name = "ManualActiveForm";
            Text = "Manual Activation";
            _formName = "Activity";
            // The mode is fixed to UPDATE, since the form changes an existing licence and never
            // adds one.
            _editMode = EDITMODE.UPDATE;
        }

        /// <summary>
        /// An unknown or cancelled licence and an empty machine code are refused.
        /// </summary>
        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            docNo = cmbLicenseNo.Text.Trim();
            string machinecode = txtValue.Text.Trim();
            ILicenseInfo info = LicenseInfoDAO.GetLicenseInfo_ByNo(docNo);
            if (info == null)
                errmsg = String.Format("License {0} does not exist.", docNo);
            else if (info.Status == LICENSESTATUS.CANCELLED)
                errmsg = String.Format("License {0} is cancelled.", docNo);
            else if (machinecode == "")
                errmsg = "Enter the machine code.";
            else
            {
                // An already activated licence passes the checks above, so its machine code is
                // overwritten.
                errmsg = RunSave(delegate
                {
                    info.Machinecode = machinecode;
                    info.Status = LICENSESTATUS.ACTIVATED;
                    LicenseInfoDAO.Update(info);
                    ActivitiesDAO.Insert(info.Licenseno, machinecode, "Manual");
                });
            }
            return errmsg == "";
        }
    }
}
