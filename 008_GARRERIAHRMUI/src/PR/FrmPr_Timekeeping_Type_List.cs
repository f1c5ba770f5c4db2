using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;


using GARRERIA.HRMReport.Systems;
using GARRERIA.HRMReport;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.HRMUI.Systems;



namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Summary description for FrmPr_Timekeeping_Type_List.
    /// </summary>
	public class FrmPr_Timekeeping_Type_List :FrmDataList 
	{
        #region Constructor - Destructor

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This constructor only builds the controls. It binds no data and creates no grid columns.
        /// </summary>
        public FrmPr_Timekeeping_Type_List()
        {
            // Required for Windows Form Designer support
            InitializeControls();

        }

        /// <summary>
        /// The order matters. BindGrid needs the controls to exist and reads DataObject, ConfigGrid
        /// works on the columns BindGrid has just created, and the saved layout is loaded last so
        /// it applies to the finished column set.
        /// </summary>
        public FrmPr_Timekeeping_Type_List(GARRERIAMain ftsmain): base(ftsmain, "Pr_Timekeeping_Type")
        {
            InitializeControls();
            BindGrid();
            ConfigGrid();
            //-------------------------
            base.LoadLayout();
        }

        #endregion

        #region Method Override
        /// <summary>
        /// Data
        /// </summary>
        public override void LoadData()
        {
            // In View mode the object wraps the DataSet and table the form already holds. Every
            // other mode gets a fresh object built only from GARRERIAMain.
            if (Mode == ListMode.SELECT)
                DataObject = new Pr_Timekeeping_Type(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new Pr_Timekeeping_Type(GARRERIAMain);
        }
         /// <summary>
        /// Binds to grid.
        /// </summary>
        public override void BindGrid()
        {
             grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
             grid.SetTextColumn(DataObject.GetFieldInfo("TimeKeeping_Type_ID"), false, false);
            //---
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeKeeping_Type_Code"), true, true);
            //---
             grid.SetTextColumn (DataObject.GetFieldInfo("Name"), true, true);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Short_Code"), true, true);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Description"), false, true);
			//---
			 grid.SetComboMultiColumn(DataObject.GetFieldInfo("PIT_Period_Type_ID"), PR_PIT_PERIOD.GetTypePitPeriod(GARRERIAMain), true);
			//---
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Origin"), Pr_Check_TimeWork_Type.GetType(GARRERIAMain), true);
			//---
			 grid.SetTextColumn(DataObject.GetFieldInfo("Calculation_Code"), false, true);
			//---
			 grid.SetTextColumn(DataObject.GetFieldInfo("Function_Name"), true, true); 
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Sign"), true, true);
			//---
             grid.SetNumberColumn(DataObject.GetFieldInfo("Priority"), 0, 1, decimal.MaxValue);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Note"), false, true);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Event_Code"), false, true);      
            //---
			 grid.SetCheckColumn(DataObject.GetFieldInfo("IsUsed"));
            //---
             grid.SetCheckColumn(DataObject.GetFieldInfo("AutoCount"));

             //---
             grid.SetCheckColumn(DataObject.GetFieldInfo("IsLeave"));
             //---
             grid.SetCheckColumn(DataObject.GetFieldInfo("IsTimeWork"));
             //---
             grid.SetCheckColumn(DataObject.GetFieldInfo("System_Auto_Count")); 
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Id"), false, true);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Create_Users"), false, false);
			//---
			 grid.SetTextColumn (DataObject.GetFieldInfo("Update_Users"), false, false);
         
            // Every column must be declared before this call, because it binds the data.
            grid.BindData();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Gets the FRM data edit detail.
        /// </summary>
        /// <param name="isnew">if set to <c>true</c> [isnew].</param>
        /// <param name="id">The id.</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The editor gets this list as its owner, along with the list's edit mode and
            // Condition, so it works against the same list it was opened from.
            frmDataEditDetail = new FrmPr_Timekeeping_Type_EditDetail(GARRERIAMain, this, isnew, this.InitEditMode, id, base.Condition);
        }

        /// <summary>
        /// Gets the type of the FRM dic edit list.
        /// </summary>
        /// <param name="tablename">The table name.</param>
        /// <returns>Type.</returns>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            // Dictionary edit forms for this list are looked up through the HRM dictionary mapping
            // by table name.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Loads the layout.
        /// </summary>
        /// <param name="ftsmain">The GARRERIA main object.</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hidden after the base layout has run, so the base cannot turn the edit-list button
            // back on.
            this.toolbar.EditListVisible = BarItemVisibility.Never;
        }
        /// <summary>
        /// Layouts the grid.
        /// </summary>
        protected override void LayoutGrid()
        { 
            base.LayoutGrid();
            // This runs after base.LayoutGrid so the code and name always end up as the first two
            // columns, whatever order the base layout set.
            grid.ViewGrid.Columns["TimeKeeping_Type_Code"].VisibleIndex = 0;
            grid.ViewGrid.Columns["Name"].VisibleIndex = 1;
        }
        /// <summary>
        /// Updates the deleted record.
        /// </summary>
        /// <param name="id">The id.</param>
        public override void UpdateDeletedRecord(object id)
        {
            //Check before deleting item
            if (((Pr_Timekeeping_Type)DataObject).Check_TimeKeeping_Type_Existing(id.ToString()))
            {
                // Check_TimeKeeping_Type_Existing being true means the type is in use, so deletion
                // goes ahead only if the user answers Yes. Any other answer leaves the record
                // untouched.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("PR", "Pr_Timekeeping_Type_Info_NotDel")) == DialogResult.Yes)
                {
                    base.UpdateDeletedRecord(id);
                }
            }
            else
            {
                // A type that is not in use is deleted without asking.
                base.UpdateDeletedRecord(id);
            }

        }
        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs" /> that contains the event data.</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:GARRERIA.Base.Forms.FrmDataList" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose. It stays null when no designer
            // components were added.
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

        #region Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeControls()
		{
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1248, 27);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(1248, 509);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1248, 5);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 536);
            this.palBottom.Size = new System.Drawing.Size(1248, 38);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(524, 32);
            // splitRight starts at 521 and is 3 wide, so palRight starts at 524. 524 + 724 = 1248
            // fills the full width.
            this.palRight.Size = new System.Drawing.Size(724, 175);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(521, 32);
            this.splitRight.Size = new System.Drawing.Size(3, 175);
            // 
            // Pr_Timekeeping_Type_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The height is the toolbar (27) plus palMain (509), which gives palBottom's top at
            // 536, plus palBottom (38), for 574 in total.
            this.ClientSize = new System.Drawing.Size(1248, 574);
            // The form name matches the table name passed to the base constructor.
            this.Name = "Pr_Timekeeping_Type";
            this.Text = "Pr_Timekeeping_Type";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            // Layout resumes without forcing an immediate pass. The final ResumeLayout lays
            // everything out once.
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    }
}
