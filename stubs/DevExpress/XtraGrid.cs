// Stand-in for the DevExpress XtraGrid library, which no package registry serves: the grid is a
// read-only DataGridView, and its view answers for the focused row and for hit tests.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            MultiSelect = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        public GridView MainView { get; set; }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            AutoResizeColumns();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        private readonly GridControl _grid;

        public GridView(GridControl grid)
        {
            _grid = grid;
            grid.MainView = this;
        }

        /// <summary>
        /// The index of the focused row, or -1 when no row is focused.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return _grid.CurrentRow == null ? -1 : _grid.CurrentRow.Index; }
            set { if (value >= 0 && value < _grid.Rows.Count) _grid.CurrentCell = _grid.Rows[value].Cells[0]; }
        }

        public DataRow GetFocusedDataRow()
        {
            DataRowView row = _grid.CurrentRow == null ? null : _grid.CurrentRow.DataBoundItem as DataRowView;
            return row == null ? null : row.Row;
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            return new GridHitInfo(_grid.HitTest(pt.X, pt.Y).RowIndex);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        private readonly int _rowHandle;
        public GridHitInfo(int rowHandle) { _rowHandle = rowHandle; }
        public int RowHandle { get { return _rowHandle; } }
        public bool InRow { get { return _rowHandle >= 0; } }
    }
}
