/*
 * Shows the position-politics records in an editable grid limited to one party cell type, which is
 * given to the constructor. The constructor stores that type and renames the form with it, so
 * config lookups keyed by this.Name differ per type. It then configures the grid, loads the layout
 * and loads the data. LoadData creates the data object on its first call, and on later calls it
 * sets the type and reloads. BindGrid builds the columns from that object's table.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMUI.HR
{
	/// <summary>
	/// Summary description for FrmDm_Position_Politics_EditList.
	/// </summary>
	public class FrmDm_Position_Politics_EditList : FrmDataEditList
	{
		public FrmDm_Position_Politics_EditList()
		{
			InitializeComponent();
		}

        public FrmDm_Position_Politics_EditList(GARRERIAMain ftsmain,string type_id) : base(ftsmain)
        {
            // Stored before LoadData runs, so a later reload in LoadData has the type to set.
            PartyCellType = type_id;
            InitializeComponent();

            // The renamed Name is the key for the ShowTextFooter and IsCache lookups, so each
            // type_id reads its own settings.
            this.Name = GARRERIAPublic.UpdateNameForm(this.Name, typeof(FrmDm_Position_Politics_EditList), type_id);
            // Any value other than "0" turns the footer on.
            this.ShowTextFooter = Config.GetValue("ShowTextFooter", this.Name).ToString() != "0";
            ConfigGrid();    //--> Cau hinh grid
            LoadLayout();    //--> Load layout
            LoadData();
        }

        private Dm_Position_Politics lc_Position_Politics;
        private string PartyCellType;
        private System.ComponentModel.IContainer components = null;
        public override void LoadData()
        {
            // The first call only creates the data object, with caching on unless IsCache for this
            // form is "0", and does not set Party_Cell_Type. Later calls use the kept reference to
            // set the type and reload.
            if (this.DataObject == null)
            {
                this.DataObject = new Dm_Position_Politics(this.GARRERIAMain, Config.GetValue("IsCache", this.Name).ToString() != "0"); //--> Cache to AppServer
                lc_Position_Politics = ((Dm_Position_Politics)this.DataObject);
            }
            else
            {
                lc_Position_Politics.Party_Cell_Type = PartyCellType;
                lc_Position_Politics.LoadData();
            }
        }

        public override void BindGrid()
        {
            // Each text column takes its visibility and read-only state from config keys named
            // after the field plus "_politics".
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("position_code"), Convert.ToBoolean(Config.GetValue("ShowVisible", "position_code_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "position_code_politics")));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("position_name"), Convert.ToBoolean(Config.GetValue("ShowVisible", "position_name_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "position_name_politics")));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("note"), Convert.ToBoolean(Config.GetValue("ShowVisible", "note_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "note_politics")));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("is_use"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("pc_code"), Convert.ToBoolean(Config.GetValue("ShowVisible", "pc_code_politics")), Convert.ToBoolean(Config.GetValue("GridReadOnly", "pc_code_politics")));
            // pc_type is shown as a multi-column combo filled from the politics-status list.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("pc_type"), Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            // This ShowVisible value is converted to an int, not a bool, before it is passed to
            // SetNumberColumn.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("sort_index"), Convert.ToInt32(Config.GetValue("ShowVisible", "sort_index_politics")));
            this.grid.BindData();
        }

        #region InitializeComponent

		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(792, 280);
            // 
            // FrmDm_Position_Politics_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 451);
            this.Name = "FrmDm_Position_Politics_EditList";
            this.Text = "FrmDm_Position_Politics_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Dictionary list forms are found through the shared lookup, while edit-detail forms are
        /// found through the HRM lookup below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Dispose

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
        #endregion
    }
}
