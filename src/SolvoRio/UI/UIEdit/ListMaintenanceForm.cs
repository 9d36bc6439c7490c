using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using SolvoRio.com.Services;
using SolvoRio.Common.Event;
using SolvoRio.WMS.UI;

namespace SolvoRio.UI.UIEdit
{
    /// <summary>
    /// List maintenance screen of an IEditListData: a grid of one page of its data, with paging
    /// buttons and its right-click menu. It is named and titled after the data's FormName, and it
    /// reloads when event 1001002 arrives for that name.
    /// </summary>
    public class ListMaintenanceForm : XtraForm, IEventListener
    {
        private const int PageSize = 20;

        private readonly IEditListData _data;
        private int _pageNo = 1;
        private int _totalPageNo;
        internal GridControl gridControl = new GridControl();
        internal GridView gridView;
        internal ContextMenuStrip popMenu = new ContextMenuStrip();
        internal SimpleButton btnPrevious = new SimpleButton();
        internal SimpleButton btnNext = new SimpleButton();
        internal LabelControl lbPage = new LabelControl();

        public event nsEventHandler eventHandler;

        public ListMaintenanceForm(IEditListData data)
        {
            _data = data;
            Name = data.FormName;
            Text = data.FormName;
            Size = new Size(640, 420);
            gridView = new GridView(gridControl);
            gridControl.Dock = DockStyle.Fill;
            gridControl.MouseUp += new MouseEventHandler(gridControl_MouseUp);
            Panel pager = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            btnPrevious.Text = "<";
            btnPrevious.SetBounds(6, 5, 40, 24);
            btnPrevious.Click += delegate { LoadPage(_pageNo - 1); };
            btnNext.Text = ">";
            btnNext.SetBounds(52, 5, 40, 24);
            btnNext.Click += delegate { LoadPage(_pageNo + 1); };
            lbPage.Location = new Point(100, 10);
            pager.Controls.AddRange(new Control[] { btnPrevious, btnNext, lbPage });
            Controls.Add(gridControl);
            Controls.Add(pager);
            data.SetupPopMenu(popMenu, gridView);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RAFacade.Instance.GetEventManager().AddListener(this);
            LoadPage(1);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RAFacade.Instance.GetEventManager().RemoveListener(this);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Shows the page, kept within the pages there are now.
        /// </summary>
        internal void LoadPage(int pageno)
        {
            _totalPageNo = Math.Max(1, _data.GetTotalPageNo(PageSize));
            _pageNo = Math.Max(1, Math.Min(pageno, _totalPageNo));
            gridControl.DataSource = _data.GetDataTable_ByPage(_pageNo);
            lbPage.Text = String.Format("Page {0} of {1}", _pageNo, _totalPageNo);
            btnPrevious.Enabled = _pageNo > 1;
            btnNext.Enabled = _pageNo < _totalPageNo;
        }

        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                ShowPopMenu(e.Location);
        }

        /// <summary>
        /// Focuses the row under the point, if any, lets the data set up the menu for a row or for
        /// no row, and opens it there.
        /// </summary>
        internal void ShowPopMenu(Point pt)
        {
            GridHitInfo hitInfo = gridView.CalcHitInfo(pt);
            if (hitInfo.InRow)
            {
                gridView.FocusedRowHandle = hitInfo.RowHandle;
                _data.SetupPopMenu_WhenInRow();
            }
            else
            {
                _data.SetupPopMenu_WhenNoInRow();
            }
            if (popMenu.Items.Count > 0)
                popMenu.Show(gridControl, pt);
        }

        public void FireEvent(object sender, EventParam eventArgs)
        {
            if (eventHandler != null)
                eventHandler(this, eventArgs);
        }

        public void PerformEvent(object sender, EventParam e)
        {
            if (e.EventID == WMSDataEntryBaseForm.SavedEventId && _data.FormName.Equals(e.ParamTable["FORMNAME"]))
                LoadPage(_pageNo);
        }
    }
}
