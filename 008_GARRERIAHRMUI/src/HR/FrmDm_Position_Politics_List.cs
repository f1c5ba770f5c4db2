/*
 * Lists position-politics records for one party cell type and opens the related edit forms with
 * that same type. The constructor binds, configures and lays out the grid, then stores the type
 * and loads the data. In view mode, LoadData wraps a supplied data set. Otherwise it creates a
 * cached data object or reloads it with the type set. The detail form and the edit-list form it
 * opens both receive the stored type, so they work on the same subset of records.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Summary description for FrmDm_Position_Politics_List.
	/// </summary>
	public class FrmDm_Position_Politics_List : FrmDataList
	{
		public FrmDm_Position_Politics_List()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base form is given "Hr_Department" as its table name. The form name is then suffixed
		/// with party_cell_type, so config lookups keyed by this.Name differ per type.
		/// </summary>
		public FrmDm_Position_Politics_List(GARRERIAMain ftsmain, string party_cell_type) : base(ftsmain, "Hr_Department")
		{
			InitializeComponent();
			this.Name = GARRERIAPublic.UpdateNameForm(this.Name, typeof(FrmDm_Position_Politics_List), party_cell_type);

            BindGrid();  //--> Do du lieu len grid
            ConfigGrid();//--> Cau hinh grid
            LoadLayout();//--> Load layout
            // Assigned after the grid setup but before LoadData, which uses it when it reloads.
            PartyCellType = party_cell_type;
            LoadData();
        }

        private Dm_Position_Politics lc_Position_Politics;
        private string PartyCellType;
        private System.ComponentModel.IContainer components = null;
        public override void LoadData()
        {
            // In view mode, every call builds a new object around the form's DataSet and
            // TableName, and this branch leaves lc_Position_Politics unset.
            if (this.Mode == EnumMode.View)
            {                
                this.DataObject = new Dm_Position_Politics(this.GARRERIAMain, DataSet, TableName);
            }
            else
            {
                // Outside view mode, the first call creates the object with caching on unless
                // IsCache for this form is "0". Later calls use the kept reference to set
                // Party_Cell_Type and reload.
                if (this.DataObject == null)
                {
                    this.DataObject = new Dm_Position_Politics(this.GARRERIAMain, Config.GetValue("IsCache", this.Name).ToString() != "0");   //--> Cache to AppServer
                    lc_Position_Politics = ((Dm_Position_Politics)this.DataObject);
                }
                else
                {
                    lc_Position_Politics.Party_Cell_Type = PartyCellType;
                    lc_Position_Politics.LoadData();
                }
            }
        }

        public override void BindGrid()
        {
            // The columns match the edit-list form. Visibility and read-only come from "_politics"
            // config keys, pc_type uses the politics-status combo, and sort_index takes an int
            // setting.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("position_code"), Convert.ToBoolean(Config.GetValue("ShowVisible", "position_code_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "position_code_politics")));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("position_name"), Convert.ToBoolean(Config.GetValue("ShowVisible", "position_name_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "position_name_politics")));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("note"), Convert.ToBoolean(Config.GetValue("ShowVisible", "note_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "note_politics")));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("is_use"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("pc_code"), Convert.ToBoolean(Config.GetValue("ShowVisible", "pc_code_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "pc_code_politics")));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("pc_type"), Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("sort_index"), Convert.ToInt32(Config.GetValue("ShowVisible", "sort_index_politics")));
            this.grid.BindData();
        }
        #region GetfrmDataEditDetail

        public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The cache flag comes from the fixed "position_politics" key rather than from
			// this.Name. The current Condition and PartyCellType are passed along with the list
			// form itself, so the detail form gets the same filter and type.
			this.frmDataEditDetail = new HRMUI.HR.FrmDm_Position_Politics_EditDetail(
                GARRERIAMain, 
                this,
                isnew, 
                Convert.ToBoolean(Config.GetValue("IsCache", "position_politics")), 
                id, 
                this.Condition, PartyCellType);
        }
        #endregion

        #region InitializeComponent

		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(792, 280);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(792, 4);
            // 
            // FrmDm_Position_Politics_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 475);
            this.Name = "FrmDm_Position_Politics_List";
            this.Text = "FrmDm_Position_Politics_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        #region ShowFormEditList

        public override void ShowFormEditList()
        {
            // Opens the edit-list form for the same party cell type without blocking this form.
            FrmDm_Position_Politics_EditList frm = new FrmDm_Position_Politics_EditList(this.GARRERIAMain, PartyCellType);
            frm.Show();
        }
        #endregion

        /// <summary>
        /// Edit-list form types are looked up by table name through the HRM dictionary map.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #region LayoutGrid

        protected override void LayoutGrid()
        {
            // The base layout runs first so the two settings below override it. A VisibleIndex of
            // -1 hides position_code, and 0 puts position_name first.
            base.LayoutGrid();

            this.grid.ViewGrid.Columns["position_code"].VisibleIndex = -1;
            this.grid.ViewGrid.Columns["position_name"].VisibleIndex = 0;
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
                // Releases the designer container, if one was created, before the base form
                // disposes.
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
    }
}
