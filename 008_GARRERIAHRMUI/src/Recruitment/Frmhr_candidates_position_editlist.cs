/*
 * Shows candidate position records in one grid and lets the user edit them. The grid is backed by
 * a Hr_Candidates_Position business object, which also serves as the form's DataObject. LoadData
 * creates that object on its first call and filters it by the stored candidate id on later calls.
 * BindGrid builds the columns from it, and LayoutGrid unlocks or locks three groups of sign
 * columns (suffixed F, F1 and F2) according to the object's ListLevel. The _is_Tab flag, set only
 * by the three-argument constructor, makes saving call UpdateData directly and hides several
 * toolbar buttons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.Recruitment
{
	/// <summary>
	/// Summary description for Frmhr_candidates_position_editlist.
	/// </summary>
	public class FrmHr_Candidates_Position_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// True when the form was built through the three-argument constructor; UpdateRecord and
		/// LoadLayout branch on it, and it stays false for the other constructors.
		/// </summary>
		private bool _is_Tab;
		/// <summary>
		/// After the first LoadData call this holds the same instance as DataObject, so filters set
		/// on it change what the grid shows.
		/// </summary>
		public GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position pHr_Candidates_Position ;
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Candidate id used as the filter key in LoadData; empty unless the three-argument
        /// constructor supplies one.
        /// </summary>
        string pCandidates_Id = string.Empty;
        public FrmHr_Candidates_Position_EditList()
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();
		}
        /// <summary>
        /// Builds the grid and restores the saved layout without calling LoadData itself and
        /// without a candidate filter.
        /// </summary>
        public FrmHr_Candidates_Position_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            pCandidates_Id = string.Empty;
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            this.ShowTextFooter = true;
            this.ConfigGrid() ;
            this.LoadLayout();
            // The row indicator width is sized from the row count at this moment, so rows loaded
            // later do not resize it here.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount) ;
        }
        /// <summary>
        /// Stores the candidate id and tab flag before InitializeComponent and the load and layout
        /// calls, so all of those steps see the final values.
        /// </summary>
        public FrmHr_Candidates_Position_EditList(GARRERIAMain ftsmain, string mCandidates_Id,bool is_Tab) : base(ftsmain)
		{
            pCandidates_Id = string.Empty;
            pCandidates_Id = mCandidates_Id;
            _is_Tab = is_Tab;
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();
            this.ShowTextFooter = true;
            this.ShowGroupPanel = false;
            // LoadData runs before ConfigGrid and LoadLayout so the data object exists when
            // columns and layout are set up.
            this.LoadData();
            this.ConfigGrid();
            this.LoadLayout();
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Lazily creates the business object, or reloads it filtered to one candidate when it
        /// already exists.
        /// </summary>
        public override void LoadData()
        {
            try
			{
				// On the first call the object is only constructed and no candidate filter is
				// applied; the filter takes effect from the second call on.
				if( pHr_Candidates_Position  == null )
                {
                    this.DataObject = new GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position(this.GARRERIAMain, false);
					pHr_Candidates_Position  = (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position)this.DataObject ;
				}
				else
				{
                    // Single quotes are doubled so the id stays inside the SQL literal, e.g. A'1
                    // becomes Candidates_ID = 'A''1'; a null id gives Candidates_ID = ''.
                    pHr_Candidates_Position.Condittion = "Candidates_ID = '" + (pCandidates_Id ?? string.Empty).Replace("'", "''") + "'";
                    // The id is also set as a property, in addition to the filter text.
                    pHr_Candidates_Position.Candidates_ID = pCandidates_Id;
                    pHr_Candidates_Position.LoadData();
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Builds the grid from the data object's DataSet and table and then configures each column
		/// before BindData attaches the rows.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable,this.DataObject.TableName ) ;
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Position_Name"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Candidates_Position_No"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Common_Area_Id"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Common_Address_Country_Id"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Common_Address_City_Id"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Address_Name"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Work_Place"), true, false);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("Expected_Date_Income"),"",""  ) ;
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("Amount"), 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("RECEIVE_COMMONTYS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Reason"), true, false);
            // The lookup tables named here and on the next two combo calls must be present in the
            // data object's DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Candidates_Position_Status_ID"), 
                DataObject.DataSet.Tables["Hr_Candidates_Position_Status"], "Candidates_Position_Status_Name", "Candidates_Position_Status_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Position_Status_Name"), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Create_Position"),
                DataObject.DataSet.Tables["Hr_Yes_No"], "Yes_No_Name", "Create_Position", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Candidates_ID_Sign_Position"),
                DataObject.DataSet.Tables["Hr_Candidates_Sign_F"],  "Candidates_Sign_Name", "Candidates_ID_Sign_Position", ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Sign_Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID_Sign_Position"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name_Sign_Position"), true, false);
            // The sign-date columns use a day/month/year display format with a matching input
            // mask.
            grid.SetDateColumn(DataObject.GetFieldInfo("Sign_Date_Position_F"), "DD/MM/YYYY", "99/99/9999");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Amount_Sign_Position_F"), 0);
            // The three sign-position combos (F2, F, F1) all take their items from the same
            // GetStatusPosition list.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Candidates_ID_Sign_Position_F2"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(this.GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Name_F2"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name_Sign_F2"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID_Sign_Position_F2"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Sign_Date_F2"), "DD/MM/YYYY", "99/99/9999");
            grid.SetTextColumn(DataObject.GetFieldInfo("Note_Sign_F2"), true, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Candidates_ID_Sign_Position_F"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(this.GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Name_F"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name_Sign_Position_F"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID_Sign_Position_F"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Sign_Date_F"), "DD/MM/YYYY", "99/99/9999");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Candidates_ID_Sign_Position_F1"), GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Position_Status.GetStatusPosition(this.GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Candidates_Name_F3"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_Name_Sign_F1"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Employee_ID_Sign_Position_F1"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Sign_Date_F1"), "DD/MM/YYYY", "99/99/9999");
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("Approve_Date"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Budget")); 
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Plan"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("Is_Public_F"));
            // Called last so the data is bound only after every column has its editor set.
            grid.BindData();
        }
        /// <summary>
        /// Outside tab mode saving is left to the base form; in tab mode the grid is committed,
        /// validated and written straight through the business object.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                if (_is_Tab == false)
                {

                    base.UpdateRecord();
                    return;
                }
                // Commits the cell being edited so its value is part of the validation and the
                // save.
                EndEdit();
                this.CheckGridRequire(grid);
                this.pHr_Candidates_Position.UpdateData();

            }
            catch (Exception ex)
            {
                // Failures are handed to the shared exception manager instead of propagating to
                // the caller.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		/// <summary>
		/// In tab mode the close, save, save-and-close, copy and filter toolbar buttons are hidden
		/// after the base layout loads.
		/// </summary>
		public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
            if (_is_Tab == true)
            {
                ToolBar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                ToolBar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            }

		}
		/// <summary>
		/// Unlocks the number, amount and all nine sign columns, then locks one sign group
		/// depending on ListLevel; the column names must match the columns created in BindGrid.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid () ;
            // Taller column header row for the header captions.
            grid.ViewGrid.ColumnPanelRowHeight = 30;
            this.grid.ViewGrid.Columns["Candidates_Position_No"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Amount"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Sign_Date_F2"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Sign_Date_F"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns["Sign_Date_F1"].OptionsColumn.AllowEdit = true;
            // With no business object or an empty ListLevel, all nine sign columns stay editable.
            if (pHr_Candidates_Position != null)
            {
                if (pHr_Candidates_Position.ListLevel != string.Empty)
                {
                    // Levels are tested in the order 4, 1, 2, 3 and only the first match applies;
                    // Level4 keeps every sign column editable.
                    if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(pHr_Candidates_Position.ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level4))
                    {
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Sign_Date_F"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Sign_Date_F1"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns["Sign_Date_F2"].OptionsColumn.AllowEdit = true;

                    }
                    else if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(pHr_Candidates_Position.ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level1))
                    {
                        // A Level1 match locks only the F group, leaving F1 and F2 editable.
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Sign_Date_F"].OptionsColumn.AllowEdit = false;

                    }
                    else if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(pHr_Candidates_Position.ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level2))
                    {
                        // A Level2 match locks only the F1 group.
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F1"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Sign_Date_F1"].OptionsColumn.AllowEdit = false;

                    }
                    else if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(pHr_Candidates_Position.ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level3))
                    {
                        // A Level3 match locks only the F2 group.
                        this.grid.ViewGrid.Columns["Candidates_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Employee_ID_Sign_Position_F2"].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns["Sign_Date_F2"].OptionsColumn.AllowEdit = false;
                    }
                }
            }
        }
        /// <summary>
        /// Returns whether the grid's data has unsaved changes.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            // Ends the current edit first, so that a value still being typed counts as a change.
            EndEdit();
            if (DataObject.HasChanged())
            {                
                return true;
            }else
            {
                return false;
            }
        }
        /// <summary>
        /// Closes through the base form and then saves the grid layout and removes customization;
        /// an error in any step goes to the exception manager.
        /// </summary>
        public override void CloseForm()
        {
            try
            {
                base.CloseForm();
                this.SaveLayout(base.GARRERIAMain);
                this.DestroyCustomization();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Maps a table name to the dictionary list form type used by the shared common lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a table name to the HRM dictionary edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Handles only the RECEIVE_COMMONTYS_ID column, matched case-insensitively through
        /// ToUpper; other columns fall through with no lookup.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow,GridColumn ncol)
		{
            try
            {
                object o = gr.GetValue(nrow, ncol);
                if (ncol.FieldName.ToUpper() == "RECEIVE_COMMONTYS_ID")
                {
                    
                    // Opens a tree lookup over Hr_CommonTys, passing the Common_TysId field as
                    // both the source and the target field of the copy.
                    bool ss = base.ProcessLookupColumnTree(gr, 
                                textbox,
                                "Hr_CommonTys", 
                                GARRERIA.HRMBusiness.Hr_CommonTys._Common_TablesName, 
                                nrow, ncol, 
                                new string[]{GARRERIA.HRMBusiness.Hr_CommonTys._Common_TysId}
                                ,new string[]{GARRERIA.HRMBusiness.Hr_CommonTys._Common_TysId});
                }
               
            }catch(GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exception types reach the caller.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
		}
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed in both cases.
            base.Dispose(disposing);
        }

		/// <summary>
		/// Designer setup: the base containers are sized between BeginInit/SuspendLayout and
		/// EndInit/ResumeLayout, so layout runs once at the end.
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
			this.groupGrid.Location = new System.Drawing.Point(0, 32);
			this.groupGrid.Size = new System.Drawing.Size(448, 576);
			// 
			// groupBox
			// 
			this.groupBox.Location = new System.Drawing.Point(1027, 192);
			this.groupBox.Size = new System.Drawing.Size(344, 424);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(440, 2);
			// 
			// groupTop
			// 
			this.groupTop.Size = new System.Drawing.Size(1351, 0);
			// 
			// Hr_Candidates_Position_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(656, 608);
			this.Name = "Hr_Candidates_Position_EditList";
			this.Text = "Hr_Candidates_Position_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

    }
}
