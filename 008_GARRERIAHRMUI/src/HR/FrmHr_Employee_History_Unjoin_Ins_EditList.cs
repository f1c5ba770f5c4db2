/*
 * Lists and edits the rows of a Hr_Employee_History_Unjoin_Ins data object for one employee in a
 * grid form. Each parameterized constructor stores the employee ID, an optional permission list
 * and either a step or a master key, then sets up the grid, restores its layout and calls
 * LoadData. LoadData creates the data object on its first call and fills it on later calls. It
 * fills the object directly, or, when a permission list and a key are given, from the Json_Data
 * found by that key and step. BindGrid builds the columns and hooks ShowingEditor, which blocks
 * edits to columns that the matching permission entry does not list.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.ShareUI.Common;

using Resources;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_History_Unjoin_Ins_EditList : Base.Forms.FrmDataEditList
    {
        #region constructor
        /// <summary>
        /// Typed reference to base.DataObject, set only when LoadData first creates the object, so
        /// it stays null until then; LoadData and DeleteAllRecord both work through it.
        /// </summary>
        public Hr_Employee_History_Unjoin_Ins pHr_Employee_History_Unjoin_Ins;

		/// <summary>
		/// Per-table lists of editable columns. When null, LoadData loads the object directly and
		/// ShowingEditor allows every edit. When set, LoadData takes the Json path and editing is
		/// limited.
		/// </summary>
		private List<GARRERIA.HRMBusiness.Common.UserPermission> mNewCol_HasOnlyOne_ColumnEdit;


		#region declare 


		/// <summary>
		/// Step passed to the Json lookup and to the data object. Only the first parameterized
		/// constructor sets it; with the key-based constructor it stays 0.
		/// </summary>
		private int mMax_Step_ID;


		#endregion


		private IContainer components = null;
        string mEmployee_ID = string.Empty;
        /// <summary>
        /// Master key for the Json lookup. Only the key-based constructor sets it; while it is
        /// empty, LoadData falls back to the object's own LoadData even when permissions are set.
        /// </summary>
        string mFr_Key_Json = string.Empty;
        

        public FrmHr_Employee_History_Unjoin_Ins_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_History_Unjoin_Ins_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<GARRERIA.HRMBusiness.Common.UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain, isdlg)
        {
            mEmployee_ID = string.Empty;
            mFr_Key_Json = string.Empty;

            mEmployee_ID = employee_id;
			mNewCol_HasOnlyOne_ColumnEdit = permissions;
			mMax_Step_ID = step_id;

			InitializeComponent();

            base.ShowTextFooter = IntConstants.Get(556688) != 0;
            base.ShowGroupPanel = IntConstants.Get(556692) != 0;          

            // Toolbar buttons are configured only for the non-dialog form; a dialog keeps the
            // toolbar as the base form sets it.
            if (isdlg == false)
            {
                this.ToolBar.CloseVisible = (BarItemVisibility)IntConstants.Get(556696);
                this.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(556700);
                this.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(556704);
                this.ToolBar.FilterVisible = (BarItemVisibility)IntConstants.Get(556708);
                this.ToolBar.PreviousVisible = (BarItemVisibility)IntConstants.Get(556712);
                this.ToolBar.NextVisible = (BarItemVisibility)IntConstants.Get(556716);
                this.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(556720);
                this.ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(556724);
                this.ToolBar.HelpVisible = (BarItemVisibility)IntConstants.Get(556728);
            }

            // Grid setup and the saved layout come before LoadData, which, while DataObject is
            // null, only creates the data object.
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
        }

        /// <summary>
        /// Key-based constructor: the toolbar is left as the base form sets it, and mMax_Step_ID
        /// keeps its default of 0.
        /// </summary>
        public FrmHr_Employee_History_Unjoin_Ins_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<GARRERIA.HRMBusiness.Common.UserPermission> listPermission = null)
            : base(ftsmain)
        {
            mEmployee_ID = string.Empty;
            mFr_Key_Json = string.Empty;

            mFr_Key_Json = fr_key_Json;
            mEmployee_ID = employeeID;
			mNewCol_HasOnlyOne_ColumnEdit = listPermission;

			InitializeComponent();

            base.ShowTextFooter = IntConstants.Get(556732) != 0;
            base.ShowGroupPanel = IntConstants.Get(556736) != 0;

            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
        }
        #endregion
        #region override function
        public override void LoadData()
        {
			// First call creates and keeps the typed object without loading rows; later calls set
			// the employee and then fill the object.
			if (base.DataObject == null)
			{

				base.DataObject = new Hr_Employee_History_Unjoin_Ins(GARRERIAMain, IntConstants.Get(556624) != 0);
				pHr_Employee_History_Unjoin_Ins = (Hr_Employee_History_Unjoin_Ins)base.DataObject;
			}
			else
			{
				pHr_Employee_History_Unjoin_Ins.Employee_ID = mEmployee_ID;

				if (mNewCol_HasOnlyOne_ColumnEdit == null)
				{
					((ObjectBase)pHr_Employee_History_Unjoin_Ins).LoadData();
				}
				else
				{
					pHr_Employee_History_Unjoin_Ins.IsUsingJsonData = IntConstants.Get(556628) != 0;
					pHr_Employee_History_Unjoin_Ins.Fr_Key_Json = mFr_Key_Json;
					pHr_Employee_History_Unjoin_Ins.Step_ID = mMax_Step_ID;
					Json_Data mJson_Data_Current = new Json_Data(GARRERIAMain, IntConstants.Get(556632) != 0);

					// Without a key there is nothing to look up, so the object loads itself;
					// Step_ID and the Json flag have already been set on it.
					if (mFr_Key_Json == string.Empty)
					{
						((ObjectBase)pHr_Employee_History_Unjoin_Ins).LoadData();
						return;
					}
					// Finds the Json record for this master key and step, then copies its data
					// into the data object in place of the object's own load.
					mJson_Data_Current.LoadDataByMasterFrKey(mFr_Key_Json, mMax_Step_ID);
					mJson_Data_Current.LoadJsonDataToObjectBase(pHr_Employee_History_Unjoin_Ins);
				}
            }
		}
        /// <summary>
        /// Builds the grid from the data object's DataSet and table, formats each listed field by
        /// its kind, binds the data, then hooks the edit check.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, DataObject.DataTable, this.DataObject.TableName);
            
            // Set texts for columns
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)),
                IntConstants.Get(556636) != 0, IntConstants.Get(556640) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)),
                IntConstants.Get(556644) != 0, IntConstants.Get(556648) != 0);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(StringTable.Get(1210)), StringTable.Get(184937));
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(StringTable.Get(1231)), StringTable.Get(184937));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640456)),
                IntConstants.Get(556652) != 0, IntConstants.Get(556656) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(28142)), IntConstants.Get(556660));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640481)),
                IntConstants.Get(556664) != 0, IntConstants.Get(556668) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(42156)),
                IntConstants.Get(556672) != 0, IntConstants.Get(556676) != 0);
            this.grid.BindData();

            // Phương thức bắt sự kiện khi bắt đầu chỉnh sửa
            grid.ViewGrid.ShowingEditor += grdView_ShowingEditor;



        }


        /// <summary>
        /// Runs before an editor opens. Only the first permission entry whose TableName equals the
        /// data object's table is used; if the list is null or nothing matches, editing goes ahead.
        /// Otherwise, focusing a column whose FieldName is missing from ListColumnEdit shows a
        /// localized message naming the table and field, and the cancel flag is taken from a
        /// constant.
        /// </summary>
        private void grdView_ShowingEditor(object sender, CancelEventArgs e)
		{


			GridView grdView_EditView = (GridView)sender;
			GridColumn mCol_FocusedColumn = grdView_EditView.FocusedColumn;
			int mRow = grdView_EditView.FocusedRowHandle;

			if (mNewCol_HasOnlyOne_ColumnEdit != null)
			{
				//get the column was assign for edit role only.
				UserPermission mChildObject = mNewCol_HasOnlyOne_ColumnEdit.Where(ch => ch.TableName==DataObject.TableName).FirstOrDefault();				

				if (mChildObject != null)
				{
								
					if (!mChildObject.ListColumnEdit.Contains(mCol_FocusedColumn.FieldName))
					{
						string mMessage = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(403210), StringTable.Get(403305));

						GARRERIAMessageBox.ShowErrorMessage(string.Format(mMessage, DataObject.TableName, mCol_FocusedColumn.FieldName));
						e.Cancel = IntConstants.Get(556680) != 0;
					}						
				}					
			}
		}



		#endregion

		/// <summary>
		/// Removes every row through the data object and writes the change with UpdateData;
		/// pHr_Employee_History_Unjoin_Ins must already be set, so LoadData has to have run first.
		/// </summary>
		public void DeleteAllRecord()
		{
            ((ObjectBase)pHr_Employee_History_Unjoin_Ins).DeleteAll();
            ((ObjectBase)pHr_Employee_History_Unjoin_Ins).UpdateData();
        }
        #region "Windows Form Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = (AutoScaleMode)(IntConstants.Get(556684));
            this.Text = StringTable.Get(1640510);
            this.Name = StringTable.Get(1640510);
        }
        #endregion

        /// <summary>
        /// Frees the designer container before handing over to the base form's disposal.
        /// </summary>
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
    }
}
