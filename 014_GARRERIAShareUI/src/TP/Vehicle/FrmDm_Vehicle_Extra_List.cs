/*
 * Shows vehicle extra-detail records in a grid and opens an edit-detail form for the chosen row.
 * Every constructor except the parameterless one runs the same setup: InitializeComponent,
 * BindGrid, ConfigGrid, ConfigAction, then LoadLayout. LoadData picks the data source from Mode:
 * the form's DataSet in SELECT mode, or a condition query otherwise. The merge constructor stores
 * a vehicle id and sets mMergeForm. GetfrmDataEditDetail reads that flag and then passes the id to
 * the edit form.
 */
using System;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using FX = DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;
namespace GARRERIA.ShareUI.TP.Vehicle
{
    public class FrmDm_Vehicle_Extra_List : FrmDataList
    {
        #region "Public variables"
         /// <summary>
         /// Set to true only by the merge constructor and to false by the two-argument condition
         /// constructor; the other constructors leave it at the default false. GetfrmDataEditDetail
         /// reads it.
         /// </summary>
         private bool mMergeForm;
        /// <summary>
        /// Set by the merge constructor or through VehicleId, but handed to the edit form only when
        /// mMergeForm is true.
        /// </summary>
        private object mVehicleId;
        private bool mFlagNew;
        public object VehicleId
        {
            get { return mVehicleId; }
            set { mVehicleId = value; }
        }
        /// <summary>
        /// Filled only by the DataSet constructor: a condition of "1=1" is stored as empty, and any
        /// other condition is kept verbatim.
        /// </summary>
        private string mDm_Vehicle_ExtraType = string.Empty;
        #endregion
        #region "Constructors"

        /// <summary>
        /// Only builds the designer container; no grid is bound and no data is loaded.
        /// </summary>
        public FrmDm_Vehicle_Extra_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Condition-filtered list. Unlike the other constructors, it calls DataObject.LoadData
        /// after the layout is loaded, then shows the bottom panel and toolbar with the New and
        /// Delete buttons hidden.
        /// </summary>
        public FrmDm_Vehicle_Extra_List(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "Dm_Vehicle_Extra", condition)
        {
            mMergeForm = false;
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.DataObject.LoadData();

            this.grid.ViewGrid.FocusedRowHandle = -999997;
            palBottom.Visible = true;
            toolbar.Visible = true;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Unfiltered list with no condition; no explicit DataObject.LoadData call happens here.
        /// </summary>
        public FrmDm_Vehicle_Extra_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vehicle_Extra")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// Selection constructor: the base receives the caller's DataSet, and LoadData's SELECT
        /// branch wraps it. For example, condition "1=1" leaves mDm_Vehicle_ExtraType empty.
        /// </summary>
        public FrmDm_Vehicle_Extra_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Vehicle_Extra", condition, val, allowempty)
        {
            if (condition == "1=1") { mDm_Vehicle_ExtraType = string.Empty; }
            else { mDm_Vehicle_ExtraType = condition; }
			
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }
        /// <summary>
        /// Merge constructor for one vehicle's extras. DataObject.LoadData runs before BindGrid
        /// here, whereas the condition constructor calls it after LoadLayout. The footer and bottom
        /// panel are hidden, the selection is cleared and the filter row is shown.
        /// </summary>
        public FrmDm_Vehicle_Extra_List(GARRERIAMain ftsmain, string condition, bool flagnew, object idmerge)
            : base(ftsmain, "Dm_Vehicle_Extra", condition)
        {
            mMergeForm = true;
            mFlagNew = flagnew;
            mVehicleId = idmerge;
            InitializeComponent();

            this.DataObject.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            grid.ViewGrid.OptionsView.ShowFooter = false;
            toolbar.Visible = false;
            this.grid.ViewGrid.ClearSelection();  
            this.grid.ShowFilterRow();
            this.grid.ViewGrid.FocusedRowHandle = -999997;
            palBottom.Visible = false;
            this.toolbar.Visible = true;
        }
        
        #endregion
        #region "Events" 
        #region "Lifecycles"

        /// <summary>
        /// In SELECT mode the data object wraps the DataSet supplied at construction. Otherwise it
        /// is built from GARRERIAMain and Condition, so the filter given to the base also reaches
        /// the data object.
        /// </summary>
        public override void LoadData()
        {
			if(Mode == ListMode.SELECT) {
				this.DataObject = new Dm_Vehicle_Extra(this.GARRERIAMain, DataSet);
			}
			else {
				this.DataObject = new Dm_Vehicle_Extra(this.GARRERIAMain, this.Condition);
			}            
        }
        /// <summary>
        /// CreateGrid must run first so the column setters have a grid over the data object's set
        /// and table. Each field is typed from its field info: DATE_CREATE, DATE_REGISTRY and
        /// DATE_MODIFIED become date columns, and DATE_PRODUCT is set as a number column with 0.
        /// BindData runs last, after every column is defined.
        /// </summary>
        public override void BindGrid()
        {
			this.grid.CreateGrid(this.DataObject.DataSet,this.DataObject.DataTable,this.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_ID"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NATIONAL_PRODUCT"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TYPE_PACKAGE"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NO_MACHINE"), false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DATE_PRODUCT"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NO_FRAME"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CAPACITY_OF_MACHINE"), false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("NO_CYLINDER"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("R_XL"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DIRECTION_PSTON"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DISTANCE_AXIS"), false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INFRONTOF_WHEELS"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BEHIND_WHEELS"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("INFRONTOF_SIZE"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("BEHIND_SIZE"), false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("INFRONTOF_DISTANCE"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("BEHIND_DISTANCE"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("THE_FIRST_PERSON"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USES_ID"), false);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DATE_CREATE"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("NON_ITEM"), 0);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TONNAGE"), 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DATE_REGISTRY"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("CONSUMPTION"), 0);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DATE_MODIFIED"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NO_REGISTRY"), false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ADD_TONNAGE"), 0);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), false);
            this.grid.BindData();
		}

        #endregion
        #region "Toolbar Actions"
        /// <summary>
        /// The result goes into frmDataEditDetail. Both branches pass isnew, true, id and
        /// Condition. Merge mode adds mVehicleId as a final argument, so the edit form receives the
        /// vehicle this list was opened for.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (mMergeForm == true)
            {
                frmDataEditDetail = new FrmDm_Vehicle_Extra_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition, mVehicleId);
            }
            else
            {
                frmDataEditDetail = new FrmDm_Vehicle_Extra_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
            }
        }
        /// <summary>
        /// Looks up the edit-list form type for a table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
        #endregion
        #region "Designer"
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only if it was
        /// created; base disposal always follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Vehicle_Extra_List";
        }
        #endregion
    }
}
