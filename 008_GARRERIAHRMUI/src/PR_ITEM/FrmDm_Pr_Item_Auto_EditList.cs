/*
 * Shows the Dm_Pr_Item_Auto records in an editable grid, optionally narrowed to one item type and
 * one time-keeping type. The constructor saves the two filter values and makes the form's Name
 * unique to that pair. It then calls LoadData, ConfigGrid and LoadLayout in that order. LoadData
 * pushes the saved filters into the shared mDm_Pr_Item_Auto object, and LoadLayout locks two of
 * the columns that BindGrid defines.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;

namespace GARRERIA.HRMUI.PR_ITEM
{
    #region Class Declare
    public class FrmDm_Pr_Item_Auto_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, set by the first LoadData call; later calls reuse it instead
        /// of building a new object.
        /// </summary>
        protected Dm_Pr_Item_Auto mDm_Pr_Item_Auto;

        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        private string PR_ITEM_TYPE = string.Empty;
        private string TIME_KEEPING_TYPE = string.Empty;
        #endregion

        /// <summary>
        /// Only builds the designer controls; it loads no data and configures no grid.
        /// </summary>
        public FrmDm_Pr_Item_Auto_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves both filters empty and skips LoadData, so no data object is created here.
        /// </summary>
        public FrmDm_Pr_Item_Auto_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.PR_ITEM_TYPE = string.Empty;
            this.TIME_KEEPING_TYPE = string.Empty;

            InitializeComponent();
            ShowTextFooter = true;

            ConfigGrid();
            LoadLayout();
        }

        public FrmDm_Pr_Item_Auto_EditList(GARRERIAMain ftsmain, string timeKeepingType, string prItemType)
            : base(ftsmain)
        {
            this.TIME_KEEPING_TYPE = timeKeepingType;
            this.PR_ITEM_TYPE = prItemType;

            InitializeComponent();

            // The even slots stay null, and string.Concat treats null as empty. With type "A" and
            // time-keeping "B", Name becomes
            // FrmDm_Pr_Item_Auto_EditListPR_ITEM_TIME_KEEPING_TYPEAPR_ITEM_TIME_KEEPING_TYPEB, so
            // each type pair gets a different Name.
            string[] s = new string[10];
            s[1] = this.Name;
            s[3] = "PR_ITEM_TIME_KEEPING_TYPE";
            s[5] = this.PR_ITEM_TYPE;
            s[7] = "PR_ITEM_TIME_KEEPING_TYPE";
            s[9] = this.TIME_KEEPING_TYPE;
            this.Name = string.Concat(s);

            // The field is still null here, so this call only creates the data object and does not
            // apply the two filters.
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        #region Implement Overrides Methods
        /// <summary>
        /// Code, name and ordinal get (false, true) flags, and description and allow-zero get
        /// (false, false). The item type column is a multi-column combo filled from the
        /// Pr_Item_Type list.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_CODE), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_NAME), false, true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNORDINAL), false, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNPR_ITEM_TYPE), Pr_Item_Type.GetPr_Item_TypeList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNDESCRIPTION), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNALLOW_ZERO), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Item_Auto.FNACTIVE));
            this.grid.BindData();
        }
        public override void LoadData()
        {
            // First call: creates the object and stops. Every later call copies both filter fields
            // in, then reloads.
            if (mDm_Pr_Item_Auto == null)
            {
                DataObject = new Dm_Pr_Item_Auto(GARRERIAMain, false);
                mDm_Pr_Item_Auto = (Dm_Pr_Item_Auto)DataObject;
            }
            else
            {
                mDm_Pr_Item_Auto.PrItemType = this.PR_ITEM_TYPE;
                mDm_Pr_Item_Auto.TimeKeepingType = this.TIME_KEEPING_TYPE;
                mDm_Pr_Item_Auto.LoadData();
            }
        }
        /// <summary>
        /// The base layout must be applied first, so that the grid's columns exist before they are
        /// indexed by field name.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns[Dm_Pr_Item_Auto.FNPR_ITEM_TYPE].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Dm_Pr_Item_Auto.FNDESCRIPTION].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Lookup is delegated to Systems.GetTypeHRMDic by table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion Implement Overrides Methods

        #region Designers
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
        /// Sets sizes for the inherited panels; Name is set here, and the filtered constructor
        /// extends it later.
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
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 40);
            this.groupGrid.Size = new System.Drawing.Size(836, 426);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(836, 468);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(836, 40);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(836, 40);
            // 
            // FrmDm_Pr_Item_Auto_EditList
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 468);
            this.Name = "FrmDm_Pr_Item_Auto_EditList";
            this.Text = "FrmDm_Pr_Item_Auto_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designers

      
        #endregion
    }
    #endregion
}
