/*
 * Shows recruitment recommendation figures per job position as a read-only list, with a
 * job-position tree beside a grid that shares one Hr_Recruitment_Recomendatition data object.
 * LoadData creates that object on its first call; later calls push the form's Start_Date and
 * End_Date into it and reload. The constructor runs a fixed order: load the data, build the tree,
 * then the grid, focus a tree node, and apply grid and layout settings. Tree and grid are linked
 * through the job position id, and LoadLayout turns toolbar buttons and grid editing on or off
 * from GuiConstants flags.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
	public class FrmHr_Recruitment_Recomendatition_List : FrmDataList
	{
		#region Variable
        public Hr_Recruitment_Recomendatition mHr_Recruitment_Recomendatition;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Date range for the report; the constructor overwrites both with its arguments, and
        /// LoadData copies them into the data object only when it reloads an existing one.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;

        /// <summary>
        /// Holds the job position id of the focused tree node, or empty when none could be read.
        /// </summary>
        private string Treelist_value = string.Empty;

		#endregion

		#region Contructor

		public FrmHr_Recruitment_Recomendatition_List()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public FrmHr_Recruitment_Recomendatition_List(GARRERIAMain ftsmain, DateTime daystart, DateTime dayend)
			: base(ftsmain, HrmMessages.Hr_Recruitment_Recomendatition)
		{
			InitializeComponent();

            Start_Date = daystart;
            End_Date = dayend;

            // Tree and grid are linked on the job position id, so focusing a tree node relates it
            // to grid rows with the same id.
            RelTreeListIdField = Hr_Recruitment_Recomendatition.JOB_POSITION_ID_FIELD;
            RelGridIdField = Hr_Recruitment_Recomendatition.JOB_POSITION_ID_FIELD;
            ParentRelGridIdField = Hr_Recruitment_Recomendatition.JOB_POSITION_NAME_FIELD;
            Name = HrmTable.Hr_Recruitment_Recomendatition.ToString() + TableName;
			// Must run before BindTreeList and BindGrid, because both read
			// mHr_Recruitment_Recomendatition, which LoadData assigns.
			LoadData();
            ShowTreeList = true;
            
            BindTreeList();
			BindGrid();
            // Focuses the second root node, and only when at least two exist; with zero or one
            // node the default focus is kept.
            if (TreeList.Nodes.Count > 1)
                TreeList.SetFocusedNode(TreeList.Nodes[1]);
			ConfigGrid();
			LoadLayout();
            ConfigTreeList();
		}

		#endregion


		#region Function

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
   
			//cau hinh cho thanh chuc nang
			ToolBar.EditVisible = GuiConstants.MODE_SAVE_INFO == 1 ? BarItemVisibility.Never : BarItemVisibility.Always; //Xem chi tiet
			ToolBar.NewVisible = BarItemVisibility.Never; //Them moi
			ToolBar.DeleteVisible = BarItemVisibility.Never; //Xoa 

			/* --  cau hinh cho luoi  -- */
			//gridview co the sua:
			grid.ViewGrid.OptionsBehavior.Editable = GuiConstants.MODE_EDIT_BACKGROUND == 1;

			//cau hinh co the sua cho cac cot
			foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
			{
				// Each column can be edited only when EDIT_BACKGROUND is 1, and then only if the
				// view itself is editable.
				grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = GuiConstants.EDIT_BACKGROUND == 1;
			}
		}

		public override void LoadData()
		{
            if (DataObject == null)
            {
                // The second argument is true for any MODE_SAVE_INFO other than 1.
                DataObject = new Hr_Recruitment_Recomendatition(GARRERIAMain, GuiConstants.MODE_SAVE_INFO == 1 ? false : true);
                mHr_Recruitment_Recomendatition = (Hr_Recruitment_Recomendatition)DataObject; //khoi tao bien theo doi
            }
            else
            {
                // Reload path: the object already exists, so the current range is applied before
                // its data is fetched again.
                mHr_Recruitment_Recomendatition.Day_Start = Start_Date;
                mHr_Recruitment_Recomendatition.Day_End = End_Date;
                mHr_Recruitment_Recomendatition.LoadData();
            }
				
		}
		/// <summary>
		/// cau hinh cho luoi
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(mHr_Recruitment_Recomendatition.DataSet, mHr_Recruitment_Recomendatition.DataTable, mHr_Recruitment_Recomendatition.TableName);
            grid.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.JOB_POSITION_ID_FIELD), false, false);
            grid.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.JOB_POSITION_NAME_FIELD), false, false);
            grid.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.AREA_ID_FIELD), false, false);
            grid.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.AREA_NAME_FIELD), false, false);
            grid.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.FUNCTION_ID_FIELD), false);
            // Runs exactly twice, with i = 0 and i = 5, binding a numeric column set for each
            // suffix.
            for (int i = 0; i <= 5; i += 5)
            {
                grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.REQUIRE_NUM_FIELD + i.ToString()));
                grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.EMPLOYEE_NUM_FIELD + i.ToString()));
                // Headcount names differ by suffix: i = 0 gives HEADCOUNT_FIELD + "_0", while i =
                // 5 gives HEADCOUNT_FIELD + "5" with no underscore.
                grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.HEADCOUNT_FIELD + (i >= 5 ? i.ToString() : "_" + i.ToString())));
            }
            grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.HEADCOUNT_BIEN_DONG_FIELD));
            grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.CURRENT_NUM_FIELD));
            grid.SetNumberColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.BUDGET_NUM_FIELD));
			grid.BindData();
		}
        /// <summary>
		/// cau hinh cho cay
		/// </summary>
		public override void BindTreeList()
		{
			// Tree rows come from the Hr_Job_Position table inside the same DataSet as the grid,
			// keyed by job position id and shown by name.
			TreeList.CreateTreeList(mHr_Recruitment_Recomendatition.DataSet.Tables[HrmTable.Hr_Job_Position.ToString()], Hr_Recruitment_Recomendatition.JOB_POSITION_ID_FIELD, Hr_Recruitment_Recomendatition.JOB_POSITION_NAME_FIELD);
            TreeList.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.JOB_POSITION_ID_FIELD), false);
            TreeList.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.JOB_POSITION_NAME_FIELD), false);
            TreeList.SetTextColumn(mHr_Recruitment_Recomendatition.GetFieldInfo(Hr_Recruitment_Recomendatition.AREA_NAME_FIELD), false);
            TreeList.BindData();
		}

        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared first so that if the base handler or the lookup throws, no stale id from
                // the previous node remains.
                Treelist_value = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the focused node's job position id from its data record.
                Treelist_value = TreeList.GetDataRecordByNode(node)[RelTreeListIdField].ToString();
                // Widens the row indicator to fit the current grid row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                // Exceptions are passed to the application's exception manager and are not
                // rethrown, so focus changes never stop the form.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		#endregion

		#region Windows Form Designer generated code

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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Text = "FrmHr_Recruitment_Recomendatition_List";
		}

		#endregion
	}
}
