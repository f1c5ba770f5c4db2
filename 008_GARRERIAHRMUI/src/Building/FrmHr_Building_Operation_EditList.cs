/*
 * Shows and edits building operation records in a grid form built on FrmDataEditList. The
 * parameterized constructor stores a key and a building's id and name, then runs LoadData,
 * ConfigGrid and LoadLayout in that order. LoadData creates an Hr_Building_Operation data object
 * when none exists; if one already exists, it copies the stored values into it and loads rows by
 * the key. BindGrid declares the columns and hooks a cell style handler that highlights non-empty
 * type cells, while the layout overrides lock three columns and reorder two.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public class FrmHr_Building_Operation_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Same object as DataObject, kept with its concrete type so the building fields and
        /// LoadDataByFrkey can be reached; assigned only when LoadData creates the object.
        /// </summary>
        private Hr_Building_Operation dataObjectCls;
        private string building_id = string.Empty;
        private string building_name = string.Empty;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Key copied into the data object and passed to LoadDataByFrkey to select rows.
        /// </summary>
        private Guid fr_key;

        public FrmHr_Building_Operation_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are set before InitializeComponent and LoadData run, because LoadData reads
        /// them.
        /// </summary>
        public FrmHr_Building_Operation_EditList(GARRERIAMain ftsmain, Guid mFr_key, string mBuilding_id, string mBuilding_name) : base(ftsmain)
        {
            building_id = string.Empty;
            building_name = string.Empty;

            fr_key = mFr_key;
            building_id = mBuilding_id;
            building_name = mBuilding_name;
            InitializeComponent();
            // Convert.ToInt32("1") > 0 evaluates to true, so the footer text is shown; the same
            // pattern supplies true and false throughout this class.
            ShowTextFooter = Convert.ToInt32("1") > 0;
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // On the first call only the data object is created; the filter values and the
            // key-based load apply on a later call, once DataObject is already set.
            if (DataObject == null)
            {
                DataObject = new Hr_Building_Operation(this.GARRERIAMain);
                dataObjectCls = (Hr_Building_Operation)DataObject;
            }
            else
            {
                dataObjectCls.fr_key = fr_key;
                dataObjectCls.building_id = building_id;
                dataObjectCls.building_name = building_name;
                dataObjectCls.LoadDataByFrkey(fr_key);

            }
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's dataset and table before any column is
            // declared.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("opr_id"), Convert.ToInt32("1") > 0, Convert.ToInt32("0") > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("opr_name"), Convert.ToInt32("1") > 0, Convert.ToInt32("0") > 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("t_from"));
            grid.SetTextColumn(DataObject.GetFieldInfo("remark"), Convert.ToInt32("1") > 0, Convert.ToInt32("1") > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("shift_id"), Convert.ToInt32("0") > 0, Convert.ToInt32("1") > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("shift_name"), Convert.ToInt32("0") > 0, Convert.ToInt32("1") > 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("Reason"), Convert.ToInt32("1") > 0, Convert.ToInt32("1") > 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("t_to"));
            grid.SetTextColumn(DataObject.GetFieldInfo("type"), Convert.ToInt32("1") > 0, Convert.ToInt32("1") > 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Selected"));
            grid.SetTextColumn(DataObject.GetFieldInfo("dep_name"));
            // Hooks the highlighting of type cells before the data is bound.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Set after the base layout is loaded, so these settings come last and the id, name
            // and department columns stay read-only.
            grid.ViewGrid.Columns["opr_id"].OptionsColumn.AllowEdit = Convert.ToInt32("0") > 0;
            grid.ViewGrid.Columns["opr_name"].OptionsColumn.AllowEdit = Convert.ToInt32("0") > 0;
            grid.ViewGrid.Columns["dep_name"].OptionsColumn.AllowEdit = Convert.ToInt32("0") > 0;
        }

        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles belong to DevExpress service rows such as group rows and
                // the new item row, which are left unstyled.
                if (e.RowHandle < Convert.ToInt32("0"))
                    return;
                switch (e.Column.FieldName)
                {
                    case "type":
                        // Cells whose value is neither the empty string nor null get the pink back
                        // color; for example, "" and null keep the default color, while any other
                        // value is highlighted.
                        if (!string.Empty.Equals(e.CellValue))
                        {
                            if (e.CellValue != null)
                            {
                                e.Appearance.BackColor = Functions.String2Color("#ff839d");
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors during styling are passed to the exception manager instead of escaping
                // the paint event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Runs after base.LayoutGrid so these positions win: t_from is placed at visible index
            // 4 and remark at 5.
            grid.ViewGrid.Columns["t_from"].VisibleIndex = Convert.ToInt32("4");
            grid.ViewGrid.Columns["remark"].VisibleIndex = Convert.ToInt32("5");
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Form types for dictionary lookups are resolved by table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Delegates to the base without added steps; NewRecord below does the same.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void NewRecord()
        {
            base.NewRecord();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = Convert.ToInt32("0") > 0;
            this.groupGrid.Location = new System.Drawing.Point(Convert.ToInt32("0"), Convert.ToInt32("41"));
            this.groupGrid.Size = new System.Drawing.Size(Convert.ToInt32("1151"), Convert.ToInt32("493"));
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(Convert.ToInt32("1157"), Convert.ToInt32("759"));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(Convert.ToInt32("1151"), Convert.ToInt32("5"));
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(Convert.ToInt32("1151"), Convert.ToInt32("32"));
            // 
            // FrmHr_Building_Operation_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(Convert.ToInt32("96") * 1f, Convert.ToInt32("96") * 1f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(Convert.ToInt32("1158"), Convert.ToInt32("930"));
            this.Name = "Hr_Building_Operation";
            this.Text = "Building Operation";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion 
    }
}
