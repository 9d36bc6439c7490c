/*
 * Configures DevExpress lookup editors from a DataTable. Each setup method picks the display and
 * value columns by their column constants, appends popup columns, and best-fits the popup once
 * those columns exist. The two form variants then bind EditValue to a member of the caller's data
 * source, while the grid variant leaves the value to the grid column. A reflection helper turns
 * the public static fields of an object's type into strings.
 */
using System;
using System.Collections.Generic;
using DevExpress;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using SolvoRio.Common.TableColumns;

namespace DemoForm.Utility
{
    public class DevExpressUtil
    {
        /// <summary>
        /// Shows the customer name and stores the customer id; the popup lists id, then name. The
        /// table must hold both columns: DataTable.Columns returns null for a missing name, so the
        /// ColumnName access after it then throws.
        /// </summary>
        public static void SetupCustomerLookUpTable_Desc(DataTable dt, LookUpEdit look, object datasource, string datamember)
        {
            look.Properties.DataSource = dt;
            look.Properties.DisplayMember = dt.Columns[CustomerColumns.Name].ColumnName;
            look.Properties.ValueMember = dt.Columns[CustomerColumns.Custid].ColumnName;
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[CustomerColumns.Custid].ColumnName));
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[CustomerColumns.Name].ColumnName));

            // Writes the selected id into datamember of datasource. Calling the method twice on
            // the same editor appends duplicate popup columns, and WinForms refuses a second
            // binding to EditValue.
            look.DataBindings.Add("EditValue", datasource, datamember);
            look.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            look.Properties.BestFit();
        }

        /// <summary>
        /// Binds an app code lookup that shows the description and stores the app code.
        /// </summary>
        public static void SetupAppCodeLookUpTable_Desc(DataTable dt, LookUpEdit look, object datasource, string datamember)
        {
            look.Properties.DataSource = dt;
            look.Properties.DisplayMember = dt.Columns[AppCodeColumns.Description].ColumnName;
            look.Properties.ValueMember = dt.Columns[AppCodeColumns.Appcode].ColumnName;
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Appcode].ColumnName));
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Description].ColumnName));
            // Product code and status appear only as popup columns; neither is shown in the edit
            // box or stored.
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Productcode].ColumnName));
            look.Properties.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Status].ColumnName));

            look.DataBindings.Add("EditValue", datasource, datamember);
            look.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            look.Properties.BestFit();
        }

        /// <summary>
        /// Grid editor variant: shows the description and stores the app code, like the form lookup
        /// above. It adds no data binding, because the grid column supplies the value.
        /// </summary>
        public static void SetupAppRepoLookUp(DataTable dt, RepositoryItemLookUpEdit look)
        {
            look.DataSource = dt;
            look.DisplayMember = dt.Columns[AppCodeColumns.Description].ColumnName;
            look.ValueMember = dt.Columns[AppCodeColumns.Appcode].ColumnName;
            look.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Appcode].ColumnName));
            look.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Description].ColumnName));
            // Unlike the form variant, the grid popup has no status column.
            look.Columns.Add(new LookUpColumnInfo(dt.Columns[AppCodeColumns.Productcode].ColumnName));
            look.BestFitMode = BestFitMode.BestFitResizePopup;
            look.BestFit();
        }


        /// <summary>
        /// GetFields returns only public fields, instance and static, in no guaranteed order. Const
        /// fields count as static, so a class of public string constants yields their values. Only
        /// the runtime type of constantObj is read, and a field holding null makes ToString throw.
        /// </summary>
        public static List<string> RetrieveFieldFrConstantClass(object constantObj)
        {
            List<string> ls = new List<string>();
            Type t = constantObj.GetType();

            System.Reflection.FieldInfo[] finfo = t.GetFields();
            foreach (System.Reflection.FieldInfo fi in finfo)
            {
                if (fi.IsStatic)//load class only
                {
                    // GetValue ignores its target object for static fields, so passing the Type
                    // here still works.
                    ls.Add(fi.GetValue(t).ToString());
                }
            }
            return ls;
        }
    }
}
