using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolvoRio.com.Common.DataModel;

namespace SolvoRio.UI.UIEdit {
    /// <summary>
    /// 列表查询界面基类
    /// </summary>
    public interface IEditListData {
        /// <summary>
        /// 状态
        /// </summary>
        object StatusClassObject { set; get; }

        /// <summary>
        /// 查询界面的名字，作为对话框的标题
        /// </summary>
        string FormName { set; get; }

        /// <summary>
        /// 由StatusClassObject能保存状态,状态改变会相应变化
        /// </summary>
        string RecordStatus { set; get; }

        /// <summary>
        /// 取得总页数（根据传入的页面大小）
        /// </summary>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        int GetTotalPageNo(int pageSize);

        /// <summary>
        /// 根据当前页面数据取得页面显示数据
        /// </summary>
        /// <param name="pageno"></param>
        /// <returns></returns>
        DataTable GetDataTable_ByPage(int pageno);

        #region 右键菜单
        /// <summary>
        /// 配置右键菜单
        /// </summary>
        void SetupPopMenu(ContextMenuStrip popMenu, GridView gridView);

        /// <summary>
        /// 行外右键功能（右键点击会触发方法）
        /// </summary>
        void SetupPopMenu_WhenNoInRow();

        /// <summary>
        /// 行中右键功能
        /// </summary>
        void SetupPopMenu_WhenInRow();
        #endregion

        /// <summary>
        ///用于各个窗体特定的页面数据传递，
        ///也用于初始化Param（为body节点增加自定义属性）例如：ExtraParam.AddAttributeInBody("Paramvalue", _paramvalue)
        /// </summary>
        ParamList ExtraParam { set; get; }

        #region Action 执行逻辑

        /// <summary>
        /// Each action takes the screen's parameters and reports its outcome in a ResultParam.
        /// </summary>
        ResultParam ExecuteAddAction(ParamList para);
        ResultParam ExecuteEditAction(ParamList para);
        ResultParam ExecuteDeleteAction(ParamList para);
        ResultParam ExecutePrintAction(ParamList para);

        #endregion
    }
}
