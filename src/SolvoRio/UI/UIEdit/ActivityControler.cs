using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Com.Common;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.Services;
using SolvoRio.com.Common;
using SolvoRio.com.Entity;
using SolvoRio.com.Datalayer;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// this class control Activity panel on css screen.
    /// </summary>
    public class ActivityControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;

        /// <summary>
        /// Paging calls are passed straight to this DAO.
        /// </summary>
        private ActivitiesDAO _dao = new ActivitiesDAO();
        /// <summary>
        /// The activity list's own name and title.
        /// </summary>
        private string _formName = "Activity";
        private ParamList _extraPara = new ParamList();


        public ActivityControler()
            : base()
        {
            // IsProcessAllow sends the "LicenseInfo" strategy to the server for this screen's
            // checks.
            this.ProcessStrategyName = "LicenseInfo";
        }

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }

        /// <summary>
        /// The base class reads the focused row from this grid, so it must be set before any menu
        /// click.
        /// </summary>
        public void SetupPopMenu(ContextMenuStrip popMenu, GridView gridView)
        {
            this._gridView = gridView;
        }

        /// <summary>
        /// The DAO computes the page count for the given page size.
        /// </summary>
        public int GetTotalPageNo(int pageSize)
        {
            return _dao.GetTotalPageNo( pageSize);
        }

        /// <summary>
        /// The page base is set by the DAO, and the number is not checked here.
        /// </summary>
        public DataTable GetDataTable_ByPage(int pageno)
        {
            return _dao.GetDataTable_ByPage( pageno);
        }

        /// <summary>
        /// Creat a param that comes from UI components used by 
        /// the strategy model. Its especially for process strategy
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="editMode"></param>
        /// <returns></returns>
        private ParamList GetProcessStrategyParam(ILicenseInfo profile,
            string editMode)
        {
            //prepare request param
            ParamList param = new ParamList();
            // The receiving strategy reads these keys, so their names must match it.
            param.addParam("LICENSEINFO", profile);
            param.addParam("EDITMODE", editMode);
            return param;
        }

        /// <summary>
        /// any other special param that not used with edit form  can put in it.
        /// </summary>
        /// <returns></returns>
        public ParamList ExtraParam
        {
            get { return _extraPara; }
            set { _extraPara = value; }
        }

        /// <summary>
        /// All special class that relate to Edit form can be put to save to this var and pass to next calss
        /// </summary>
        public object StatusClassObject
        {
            get { return _statusClassObject; }
            set { _statusClassObject = value; }
        }

        /// <summary>
        /// Shares the base field, which defaults to "ALL".
        /// </summary>
        public string RecordStatus
        {
            get { return this._recordStatus; }
            set { this._recordStatus = value; }
        }
    }
}
