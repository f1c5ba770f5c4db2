/*
 * Shows and edits the location history rows of one asset part, whose key arrives as pr_key. The
 * constructor loads a business object filtered by that key and the list_status flag, binds the
 * grid columns to it, then sets up the toolbar. When list_status is true the form is read-only:
 * New, Save and Delete are hidden. Otherwise rows can be added and saved, and NewRecord fills each
 * new row with the parent key and the original department. DeleteRecord removes only the last row
 * and writes the change at once.
 */
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.AccUI.Asset
{
    /// <summary>
    /// Chi tiet vi tri cua tai san cua don vi
    /// </summary>
    public class FrmAsset_Part_Location : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject. Both are set together so grid
        /// binding and record handling use one data source.
        /// </summary>
        private GARRERIA.AccBusiness.Asset.Asset_Part_Location mAsset_Part_Location;
        /// <summary>
        /// Parent key: used as the load filter and copied into FR_KEY of each new row.
        /// </summary>
        private Guid mPr_key;
        private bool mList_Status;
        /// <summary>
        /// Copied into DEPARTMENT_ID_ORIG of each new row.
        /// </summary>
        private string mDepartment_Id_Orig;
        private System.ComponentModel.IContainer components;
        #region ===============Contructor =====================================================
        /// <summary>
        /// Builds only the designer components and loads no data, so mAsset_Part_Location stays
        /// null.
        /// </summary>
        public FrmAsset_Part_Location()
        {
            InitializeComponent();
        }

        public FrmAsset_Part_Location(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Guid pr_key, string department_id_orig, bool list_status)
            : base(ftsmain, true)
        {
            this.InitializeComponent();
          
            // InitializeComponent has already set Name, so the read-only instance becomes
            // "FrmAsset_Part_Location_READONLY".
            if (list_status)
            {
                Name = Name + "_READONLY";
            }
            mList_Status = list_status;
            mPr_key = pr_key;
            mDepartment_Id_Orig = department_id_orig;
            // Order matters: the grid reads its DataSet and lookup tables from the business
            // object, so loading comes first. ConfigGrid and LoadLayout run once the columns
            // exist.
            this.LoadDataNew();
            this.BindGridNew();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
           
            AllowEdit = false;            
            AllowCopy = false;

            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Editable mode hides Delete and keeps New and Save. Read-only mode hides New, Save
            // and Delete.
            if (!mList_Status)
            {
                ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                AllowDelete = false;
            }
            else
            {
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        #endregion

        #region ===============Method ========================================================

        /// <summary>
        /// Lấydữ liệu từ CSDL
        /// </summary>
        public override void LoadData()
        {
            // Builds the object without the parent key. The constructor uses LoadDataNew instead.
            this.DataObject = new GARRERIA.AccBusiness.Asset.Asset_Part_Location(GARRERIAMain, true);
            mAsset_Part_Location = (GARRERIA.AccBusiness.Asset.Asset_Part_Location) DataObject;
        }
        private void LoadDataNew()
        {
            this.DataObject = new GARRERIA.AccBusiness.Asset.Asset_Part_Location(GARRERIAMain, mPr_key, mList_Status);
            mAsset_Part_Location = (GARRERIA.AccBusiness.Asset.Asset_Part_Location)DataObject;
        }

        /// <summary>
        /// Gán dữ liệu vào Grid
        /// </summary>
        private void BindGridNew()
        {
            // Columns are set up between CreateGrid and BindData, so their settings exist before
            // the data is shown.
            grid.CreateGrid(mAsset_Part_Location.DataSet, mAsset_Part_Location.DataTable, mAsset_Part_Location.TableName);
            
            grid.SetTextColumn(this.mAsset_Part_Location.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(this.mAsset_Part_Location.GetFieldInfo("FR_KEY"), false);           
            grid.SetDateColumn(mAsset_Part_Location.GetFieldInfo("DAY_START"));                     
            // Both department columns use the DM_DEPARTMENT lookup, showing DEPARTMENT_NAME and
            // storing DEPARTMENT_ID.
            grid.SetComboMultiColumn(mAsset_Part_Location.GetFieldInfo("DEPARTMENT_ID_ORIG"),
               this.mAsset_Part_Location.DataSet.Tables["DM_DEPARTMENT"], "DEPARTMENT_NAME",
               "DEPARTMENT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
           
            grid.SetComboMultiColumn(mAsset_Part_Location.GetFieldInfo("DEPARTMENT_ID"),
               this.mAsset_Part_Location.DataSet.Tables["DM_DEPARTMENT"], "DEPARTMENT_NAME",
               "DEPARTMENT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Transfer type lookup, displayed by name and stored by id.
            grid.SetComboMultiColumn(mAsset_Part_Location.GetFieldInfo("FA_TRANSFER_ID"),
               this.mAsset_Part_Location.DataSet.Tables["DM_FA_TRANSFER"], "FA_TRANSFER_NAME",
               "FA_TRANSFER_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(mAsset_Part_Location.GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(mAsset_Part_Location.GetFieldInfo("LOCATION_NO"), false);
            grid.SetNumberColumn(mAsset_Part_Location.GetFieldInfo("QUANTITY"), 0);

            grid.BindData();
           
            
        }

        /// <summary>
        /// Không thực hiện.
        /// </summary>
        public override void BindGrid()
        {
           
        }
        #endregion

        #region ===============Event =======================================================

        public override void NewRecord()
        {
            base.NewRecord();

            // EndCurrentEdit commits the pending edit, so the new row is in the table before its
            // position is read.
            BindingManagerBase oBmBase = this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName];
            oBmBase.EndCurrentEdit();
            int iRow = Functions.GetSourcePosition(oBmBase);
            // A negative position means there is no current row, and the default values are
            // skipped.
            if (iRow >= 0)
            {
                this.DataObject.DataTable.Rows[iRow]["DEPARTMENT_ID_ORIG"] = mDepartment_Id_Orig;
                this.DataObject.DataTable.Rows[iRow]["FR_KEY"] = mPr_key;
            }
            grid.SelectRow();
            // Hides New once a row has been added, so the toolbar offers no second new row.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;          
        }

        public override void DeleteRecord()
        {
            BindingManagerBase oBmBase = this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName];
            oBmBase.EndCurrentEdit();
            int iRow = Functions.GetSourcePosition(oBmBase);
            int iCount = this.DataObject.DataTable.Rows.Count;           
            // Only the last row may be deleted. With 3 rows, position 2 passes, while position 1
            // throws NOT_ALLOW_DELETE_BEFORE_ROW. An empty table (count 0) also throws.
            if (iCount > 0 && iRow == iCount - 1)
            {
                if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("ARE_YOU_SURE_TO_DETELE")) == DialogResult.Yes)
                {
                    base.DeleteRecord();
                    // UpdateData writes the deletion to the database at once, without waiting for
                    // Save.
                    this.DataObject.UpdateData();
                }
            }
            else
            {
                throw new GARRERIA.Base.Systems.GARRERIAException(null, "NOT_ALLOW_DELETE_BEFORE_ROW", DataObject.TableName, "PR_KEY", iRow);
            }            
        }
        #endregion

        #region ======================= Windows Form Designer generated code =================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support. 
        /// Do not change the method contents inside the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            //
            // FrmAsset_Part_Location
            //
            this.Text = "FrmAsset_Part_Location";
            this.Name = "FrmAsset_Part_Location";
        }


        #endregion


    }
}
