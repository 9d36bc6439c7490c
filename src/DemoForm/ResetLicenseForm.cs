/*
 * Looks up the typed licence and refuses it unless it is ACTIVATED. Then, in one RunSave call, it
 * clears the machine code, sets the status to NEW and adds a reset record with the typed reason
 * and the logged-on user's id.
 */
using System;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.com.Entity;
using SolvoRio.com.Services;
using SolvoRio.WMS.Constants;

namespace DemoForm
{
    /// <summary>
    /// Takes an activated licence off its machine, so that it can be activated again, and records
    /// the reset with its reason and user.
    /// </summary>
    public class ResetLicenseForm : LicenseRequestForm
    {
        public ResetLicenseForm()
            : base("Reason")
        {
            Name = "ResetLicenseForm";
            Text = "Reset Status";
            _formName = "ResetStatus";
            _editMode = EDITMODE.UPDATE;
        }

        internal override bool SaveTable(out string errmsg, out string docNo)
        {
            docNo = cmbLicenseNo.Text.Trim();
            ILicenseInfo info = LicenseInfoDAO.GetLicenseInfo_ByNo(docNo);
            // A missing licence gets the same message as one that is not activated.
            if (info == null || info.Status != LICENSESTATUS.ACTIVATED)
            {
                errmsg = String.Format("License {0} is not activated.", docNo);
                return false;
            }
            errmsg = RunSave(delegate
            {
                // The old machine code is kept before it is cleared, so the reset record still
                // names the machine.
                string machinecode = info.Machinecode;
                info.Machinecode = "";
                info.Status = LICENSESTATUS.NEW;
                LicenseInfoDAO.Update(info);
                ResetStatusDAO.Insert(info.Licenseno, machinecode, txtValue.Text.Trim(), RAFacade.Instance.GetLogonUserProfile().Userid);
            });
            return errmsg == "";
        }
    }
}
