using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.DataLayer.DAOHelper;
using SolvoRio.Com.Common;
using SolvoRio.com.Common.DataModel;
using SolvoRio.com.Services;
using SolvoRio.com.Common;
using SolvoRio.com.Entity;
namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// this class control  ResetStatus panel on css screen.
    /// </summary>
    public class ResetStatusControler : EditListDatabase, IEditListData
    {
        private object _statusClassObject;

        /// <summary>
        /// Paging calls are passed straight to this DAO.
        /// </summary>
        private ResetStatusDAO _dao = new ResetStatusDAO() ;
        private string _formName = "ResetStatus";
        private ParamList _extraPara = new ParamList();


        /// <summary>
        /// This strategy name is what IsProcessAllow sends for this screen.
        /// </summary>
        public ResetStatusControler()
            : base()
        {
            //default strategy is default strategy
            this.ProcessStrategyName = "";
        }

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }

        /// <summary>
        /// Only the grid is kept. GetParam reads its focused row, so this must run before any menu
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
            return _dao.GetTotalPageNo(pageSize);
        }

        /// <summary>
        /// The page number is passed through unchanged, so the DAO decides whether pages count from
        /// 0 or 1.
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
            // These key names must match the ones the receiving strategy reads.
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
        /// Backed by the base field, which starts as "ALL".
        /// </summary>
        public string RecordStatus
        {
            get { return this._recordStatus; }
            set { this._recordStatus = value; }
        }
    }
}
