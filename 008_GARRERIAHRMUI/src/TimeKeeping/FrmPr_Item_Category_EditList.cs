/*
 * Shows Pr_Item_Category records in an editable grid list form built on FrmDataEditList. The
 * main-window constructor sets the form up in a fixed order: designer controls, grid
 * configuration, control setup, data loading, then layout. LoadData lazily creates the
 * Pr_Item_Category business object and shares it with the base class through DataObject. BindGrid
 * later reads that same object's data set, table and field definitions to build the grid columns.
 * Grid behaviour flags and column options come from stored integer constants rather than literals.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    #region <using>

    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// 	Summary description for FrmPr_Item_Category_EditList.
    /// </summary>
    public class FrmPr_Item_Category_EditList : FrmDataEditList
    {
        #region = Controls/Fields/Properties =
        #region < Fields >
        /// <summary>
        /// Typed copy of the base DataObject. LoadData treats null here as "business object not
        /// created yet" and uses it to choose between creating and loading.
        /// </summary>
        private Pr_Item_Category dataObject = null;
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private IContainer components = null;
        private GARRERIADateCom dtpFromDate;
        private GARRERIADateCom dtpToDate;
        private GARRERIASingleComboCom cboTimeKeeping;
        private GARRERIAButton btnMau;
        #endregion

        #region < Properties >
        #endregion
        #endregion

        #region = Constructors/Destructors =

        #region < Constructors >
        /// <summary>
        /// Builds only the designer layout. It does not configure the grid, set controls or load
        /// data.
        /// </summary>
        public FrmPr_Item_Category_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Item_Category_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            this.ConfigGrid();
            this.SetControls();
            // On this first call dataObject is still null, so LoadData only creates the business
            // object and does not fetch rows.
            this.LoadData();
            this.LoadLayout();
        }
        #endregion

        #region < Disposer >
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            // Base cleanup runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region = Methods =

        #region < Extends class BaseControl >
        #region < LoadData() >
        public override void LoadData()
        {
            // First call: create the business object bound to the main window and store it in the
            // base DataObject. Keep a typed reference to it, then return without loading rows.
            // Only a later call reaches the load below.
            if (this.dataObject == null)
            {
                this.DataObject = new Pr_Item_Category(this.GARRERIAMain);
                this.dataObject = (Pr_Item_Category)this.DataObject;
                return;
            }
            else
            {
                // If the object has no form name yet, it gets this form's Name and a fresh, empty
                // parameter table before loading. Once FormName is set, later loads keep the
                // existing ParaSQL.
                if (this.dataObject.FormName == string.Empty)
                {
                    this.dataObject.FormName = this.Name;
                    this.dataObject.ParaSQL = new Hashtable();
                }
            }
            // Runs the business object's own load with whatever FormName and ParaSQL it now holds.
            this.dataObject.LoadData();
        }
        #endregion

        #region < BindGrid() >

        public override void BindGrid()
        {

            // Builds the grid from the shared business object's data set, table and table name, so
            // DataObject must already have been set by LoadData.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // Each text column takes two on/off options read from stored integer constants, where
            // any nonzero value means true and zero means false. Columns are added in the order
            // written here.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldPrCode), global::Resources.IntConstants.ReadInt(211184) != 0, global::Resources.IntConstants.ReadInt(211188) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldEmpCode), global::Resources.IntConstants.ReadInt(211192) != 0, global::Resources.IntConstants.ReadInt(211196) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldFullName), global::Resources.IntConstants.ReadInt(211200) != 0, global::Resources.IntConstants.ReadInt(211204) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldDeptCode), global::Resources.IntConstants.ReadInt(211208) != 0, global::Resources.IntConstants.ReadInt(211212) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldDeptName), global::Resources.IntConstants.ReadInt(211216) != 0, global::Resources.IntConstants.ReadInt(211220) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldFlexPIN), global::Resources.IntConstants.ReadInt(211224) != 0, global::Resources.IntConstants.ReadInt(211228) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldTimeKeeping), global::Resources.IntConstants.ReadInt(211232) != 0, global::Resources.IntConstants.ReadInt(211236) != 0);
            // The process date column passes empty strings for both of its extra arguments.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldProcessDate),"","");
            // Number columns take a single integer option read from the constants and passed
            // through unchanged.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldWORKING_DAY), global::Resources.IntConstants.ReadInt(211240));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldINSURANCE_DAY), global::Resources.IntConstants.ReadInt(211244));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldPAY_DAY), global::Resources.IntConstants.ReadInt(211248));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldTIME_IN), global::Resources.IntConstants.ReadInt(211252) != 0, global::Resources.IntConstants.ReadInt(211256) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldTIME_OUT), global::Resources.IntConstants.ReadInt(211260) != 0, global::Resources.IntConstants.ReadInt(211264) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldTIME_TOTAL), global::Resources.IntConstants.ReadInt(211268) != 0, global::Resources.IntConstants.ReadInt(211272) != 0);
            // Inactive is shown as a check box column.
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Pr_Item_Category.FieldInactive));
            // Data is bound only after every column has been defined.
            grid.BindData();
        }

        #endregion

        #region < SetControls() >
        /// <summary>
        /// Adds nothing to the base. The main-window constructor calls it between grid
        /// configuration and data loading.
        /// </summary>
        public override void SetControls()
        {

        }
        #endregion
        #endregion

        #region < Methods Other >
        #region < LoadLayout() >
        /// <summary>
        /// Forwards to the base layout loading with no extra steps.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Hiển thị grid
        /// </summary>
        protected override void ConfigGridOther()
        {
            // Group panel, multi-select, even/odd row appearance and automatic group expansion are
            // each switched on when their stored constant is nonzero and off when it is zero.
            grid.ViewGrid.OptionsView.ShowGroupPanel = global::Resources.IntConstants.ReadInt(211276) != 0;
            grid.ViewGrid.OptionsSelection.MultiSelect = global::Resources.IntConstants.ReadInt(211280) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = global::Resources.IntConstants.ReadInt(211284) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = global::Resources.IntConstants.ReadInt(211288) != 0;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = global::Resources.IntConstants.ReadInt(211292) != 0;
        }
        #endregion
        #endregion
        #endregion

        #region <---===((< AUTO GENERATOR CODE >))===--->
        #region < Windows Form Designer generated code >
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
            this.groupGrid.Location = new System.Drawing.Point(0, 58);
            this.groupGrid.Size = new System.Drawing.Size(1125, 512);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1129, 10);
            // 
            // FrmPr_Item_Category_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(global::Resources.IntConstants.ReadFloat(211320), global::Resources.IntConstants.ReadFloat(211324));
            this.ClientSize = new System.Drawing.Size(1135, 635);
            this.Name = "FrmPr_Item_Category_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
