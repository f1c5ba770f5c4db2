/*
 * A grid editor form for detail rows tied to a parent key passed into its constructor. The
 * constructor stores the key, lets LoadData create the data object, and then has the base class
 * configure the grid and restore its layout. BindGrid builds one typed editor per field from the
 * data object's field info. When the start day or the month count is edited, GridValidatingCell
 * sets the end day to the start plus that many months. The layout overrides make the note column
 * editable and place the name and start-day columns first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.Building
{
    public class FrmHr_Building_Provider_Detail_EditList : FrmDataEditList
    {
        /// <summary>
        /// Parent key; LoadData copies it into pr_key only on reloads, when the data object already
        /// exists.
        /// </summary>
        private string _mpr_key;
        /// <summary>
        /// Typed alias of base.DataObject, kept so LoadData can tell a first load (null) from a
        /// reload.
        /// </summary>
        private Hr_Building_Provider_Detail _building_Provider_Detail = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs only the designer setup, with no key and no data object.
        /// </summary>
        public FrmHr_Building_Provider_Detail_EditList()
        {
            InitializeComponent();
        }
       public FrmHr_Building_Provider_Detail_EditList(GARRERIAMain ftsmain, string mpr_key) : base(ftsmain, false)
        {
            _mpr_key = mpr_key;
            InitializeComponent();
            base.ShowTextFooter = false;
            // Must run before ConfigGrid, because it is what creates base.DataObject, which
            // BindGrid dereferences.
            LoadData();
            base.ConfigGrid();
            base.LoadLayout();          
        }
       public override void LoadData()
       {
            // A later call sets the key on the existing object and reloads it. The first call
            // creates the object and publishes it as base.DataObject.
            if (_building_Provider_Detail != null)
            {
                _building_Provider_Detail.pr_key = _mpr_key;
                _building_Provider_Detail.LoadData();
            }
            else
            {
                base.DataObject = new Hr_Building_Provider_Detail(GARRERIAMain, true);

                _building_Provider_Detail = (Hr_Building_Provider_Detail)base.DataObject;
            }
       }

       public override void BindGrid()
       {
            grid.CreateGrid(base.DataObject.DataSet,
                    base.DataObject.DataTable,
                    base.DataObject.TableName);

            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_name"), false, false);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("pr_datetime_begin"), "", "");
            grid.SetDateColumn(base.DataObject.GetFieldInfo("pr_day_begin"), "", "");
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("pr_month"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_amount"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("pr_unit_price"), 0);
            grid.SetDateColumn(base.DataObject.GetFieldInfo("pr_day_end"), "", "");
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("pr_active"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_note"), false, false);
            // Lookup column fed by the Hr_Building_Type table of the same DataSet. It shows
            // pr_bc_type_name and stores pr_bc_type.
            grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("pr_bc_type"), base.DataObject.DataSet.Tables["Hr_Building_Type"], "pr_bc_type_name", "pr_bc_type", ComboComType.NameOnly, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("pr_exchange_rate"), 0);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_cd_name"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_fax"), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("pr_email"), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("pr_hot_line"), 0);

            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Applied after the base restores a saved layout, so the note column stays editable
            // whatever that layout holds.
            this.grid.ViewGrid.Columns["pr_note"].OptionsColumn.AllowEdit = true;
        }

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            DateTime p_check_begin_day = new DateTime();
            try
            {
                int MonthHeld = 0;
                GridColumn col = gridview.FocusedColumn;
                int rowhande = gridview.FocusedRowHandle;
                // Writes the pending editor value into the row and commits both the binding and
                // the data object. The reads below then see the new value, not the one from before
                // the edit.
                grid.SetValue(rowhande, col.FieldName, e.Value);
                this.grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                this._building_Provider_Detail.EndEdit();
                string field = col.FieldName.ToUpper();
                #region tield tuc ngay tra
                // End day = start day plus pr_month months. Since AddMonths clamps to the month's
                // end, a start on the 31st plus 1 month lands on the last day of the next month.
                if (field == "PR_DAY_BEGIN")
                {
                    // If either value is missing, the end day is left as it was.
                    if (Convert.IsDBNull(grid.GetValue(rowhande, "pr_day_begin")) || Convert.IsDBNull(grid.GetValue(rowhande, "pr_month")))
                        return;
                    p_check_begin_day = Convert.ToDateTime(grid.GetValue(rowhande, "pr_day_begin"));
                    MonthHeld = Convert.ToInt32(grid.GetValue(rowhande, "pr_month"));
                    // Zero months makes the end equal the start. A negative count puts the end
                    // before the start.
                    if (Convert.ToInt32(MonthHeld) == 0)
                    {
                        grid.SetValue(rowhande, "pr_day_end", p_check_begin_day);

                    }
                    else
                    {
                        p_check_begin_day = p_check_begin_day.AddMonths(MonthHeld);
                        grid.SetValue(rowhande, "pr_day_end", p_check_begin_day);
                    }
                    return;
                }
                #endregion
                #region renbevan tuc thang 
                // The same calculation as for the start day, triggered when the month count
                // changes.
                if (field == "PR_MONTH")
                {
                    if (Convert.IsDBNull(grid.GetValue(rowhande, "pr_day_begin")) || Convert.IsDBNull(grid.GetValue(rowhande, "pr_month")))
                        return;
                    p_check_begin_day = Convert.ToDateTime(grid.GetValue(rowhande, "pr_day_begin"));
                    MonthHeld = Convert.ToInt32(grid.GetValue(rowhande, "pr_month"));
                    if (MonthHeld == 0)
                    {
                        grid.SetValue(rowhande, "pr_day_end", p_check_begin_day);
                    }
                    else
                    {
                        p_check_begin_day = p_check_begin_day.AddMonths(MonthHeld);
                        grid.SetValue(rowhande, "pr_day_end", p_check_begin_day);
                    }
                    return;
                }
                #endregion
            }
            catch(GARRERIAException err)
            {

                // Only GARRERIAException is handled here. A cast failure from Convert propagates
                // out of this method.
                base.GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }
        
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Set after the base layout so these two columns come first, even over a saved order.
            this.grid.ViewGrid.Columns["pr_name"].VisibleIndex = 0;
            this.grid.ViewGrid.Columns["pr_day_begin"].VisibleIndex = 1;
            
        }

        /// <summary>
        /// Resolves the list form type for a lookup table by name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the detail form type for a lookup table by name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Sizes the panels inherited from the base form and sets the window caption and the
        /// scaling mode.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 33);
            this.groupGrid.Size = new System.Drawing.Size(1008, 483);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1008, 566);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1008, 567);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1008, 28);
            // 
            // FrmHr_Building_Provider_Detail_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 571);
            this.Name = "FrmHr_Building_Provider_Detail_EditList";
            this.Text = "Chi tiết nhà cung cấp";
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).EndInit();
            this.ResumeLayout(false);

        }
    }
}
