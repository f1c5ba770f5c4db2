/*
 * Lists the Dm_Pr_Item_Auto records in a grid, either unfiltered or restricted to one payroll item
 * type. Each constructor sets any filter first and then runs LoadData, BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout. That order matters, because BindGrid reads the DataObject that
 * LoadData builds. LoadData turns Condition and PR_ITEM_TYPE into a parameterized query. New or
 * edited rows open FrmDm_Pr_Item_Auto_EditDetail, which receives the same Condition.
 */
namespace GARRERIA.HRMUI.PR_ITEM
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using GARRERIA.Base;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Forms;
    using GARRERIA.ShareUI.Common;
    using GARRERIA.HRMBusiness.PR_ITEM;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.HRMReport;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;


    #region Class Declare
    public class FrmDm_Pr_Item_Auto_List : FrmDataList
    {
        /// <summary>
        /// Value bound to the query parameter in LoadData; a non-empty value also adds the ORDER
        /// BY.
        /// </summary>
        public string PR_ITEM_TYPE = string.Empty;
        
        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        #endregion

        public FrmDm_Pr_Item_Auto_List(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Pr_Item_Auto.TABLENAME)
        {
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_Pr_Item_Auto_List(GARRERIAMain ftsmain, string condition, string Pr_Item_Type)
            : base(ftsmain, Dm_Pr_Item_Auto.TABLENAME, condition)
        {
            this.PR_ITEM_TYPE = Pr_Item_Type;
            // Replaces the condition handed to the base with a parameter filter. It must be set
            // before LoadData, which reads it.
            Condition = "PR_ITEM_TYPE = @PR_ITEM_TYPE";

            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Column filters are cleared first, so that the editor opens on the full row set. The
        /// indicator width is then resized to the new row count.
        /// </summary>
        public override void NewRecord()
        {
            grid.ViewGrid.ClearColumnsFilter();
            ShowFormEditor(true);
            this.grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        public override void LoadData()
        {
            // In SelectMany mode the object wraps the form's existing DataSet and no query runs.
            if (Mode == FormMode.SelectMany)
            {
                DataObject = new Dm_Pr_Item_Auto(GARRERIAMain, this.DataSet);
            }
            else
            {
                DataObject = new Dm_Pr_Item_Auto(GARRERIAMain, false);
                string sql = Dm_Pr_Item_Auto.SQLLoadData;
                // With no Condition the full SQLLoadData runs unsorted. With Condition
                // "PR_ITEM_TYPE = @PR_ITEM_TYPE" and type "X", the query becomes SQLLoadData WHERE
                // PR_ITEM_TYPE = @PR_ITEM_TYPE ORDER BY the item-type field.
                if (!string.IsNullOrEmpty(Condition))
                {
                    sql = sql + " WHERE " + Condition;
                    if (!string.IsNullOrEmpty(PR_ITEM_TYPE))
                        sql = sql + " ORDER BY " + Dm_Pr_Item_Auto.FNPR_ITEM_TYPE;
                }
                System.Data.Common.DbCommand db = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The parameter is added even when the SQL has no placeholder. Its name comes from
                // FNPR_ITEM_TYPE, so it has to match the placeholder text in Condition.
                GARRERIAMain.DbMain.AddInParameter(db, Dm_Pr_Item_Auto.FNPR_ITEM_TYPE, DbType.AnsiString, this.PR_ITEM_TYPE);
                GARRERIAMain.DbMain.LoadDataSet(db, DataObject.DataSet, TableName);
                // Points DataTable at the table that LoadDataSet filled under TableName, which is
                // the table BindGrid uses.
                DataObject.DataTable = DataObject.DataSet.Tables[TableName];
            }
        }
        /// <summary>
        /// Same columns as the edit list, except that code, name and ordinal get (true, true) flags
        /// instead of (false, true).
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_CODE), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_NAME), true, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNORDINAL), true, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_TYPE), Pr_Item_Type.GetPr_Item_TypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNDESCRIPTION), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNALLOW_ZERO), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNACTIVE));

            this.grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this form, the new-record flag, the id and the current Condition on to the
            // detail editor.
            frmDataEditDetail = new FrmDm_Pr_Item_Auto_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Lookup is delegated to GetTypeDic, whereas the edit list uses Systems.GetTypeHRMDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #region Designers
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets sizes and positions for the inherited toolbar, panels and splitters.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(836, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(642, 446);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(836, 5);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 451);
            this.palBottom.Size = new System.Drawing.Size(836, 20);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(647, 45);
            this.palRight.Size = new System.Drawing.Size(194, 406);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(642, 45);
            this.splitRight.Size = new System.Drawing.Size(5, 406);
            // FrmDm_Pr_Item_Auto_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 468);
            this.Name = "FrmDm_Pr_Item_Auto_List";
            this.Text = "FrmDm_Pr_Item_Auto_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
    #endregion
}
