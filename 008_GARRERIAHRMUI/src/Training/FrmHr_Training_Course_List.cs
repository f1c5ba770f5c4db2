/*
 * Shows training courses from the Hr_Training_Course table in a grid, inside a list form inherited
 * from FrmDataList. Each constructor that takes the main form passes the table name to the base
 * first. It then builds the designer layout, defines grid columns from the data object's field
 * info, configures the grid and loads the saved layout, in that order. Foreign-key columns become
 * combo lookups, fed either by sibling tables in the same DataSet or by lists from the business
 * layer. Detail requests read the focused row's Course_Id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Training
{
    public class FrmHr_Training_Course_List : FrmDataList
    {
        #region properties
        private IContainer components = null;

        /// <summary>
        /// Holds the filter text from the caller; only the filtering constructor sets it, so it
        /// stays empty otherwise.
        /// </summary>
        private string sCondition = string.Empty;
        #endregion

        #region constructor
        /// <summary>
        /// Without a main form or table name, only the designer layout is built; BindGrid,
        /// ConfigGrid and LoadLayout are not run.
        /// </summary>
        public FrmHr_Training_Course_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first with the table name, so DataObject is ready before
        /// BindGrid reads field info from it; unlike the filtering constructor, this one never
        /// calls ConfigAction.
        /// </summary>
        public FrmHr_Training_Course_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Training_Course")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public FrmHr_Training_Course_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Hr_Training_Course", condition, val, allowempty)
        {
            // An exact match on this report filter text leaves sCondition empty, and any other
            // condition, including an empty one, is stored as given. The base constructor still
            // receives the original condition in both cases.
            if (condition == "Garreria_Inf_Report.Report_Id='Hr_0401'")
            {
                sCondition = string.Empty;
            }
            else
            {
                sCondition = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region override
        /// <summary>
        /// Hides the edit-list toolbar entry after the base layout is applied, so this visibility
        /// setting is the last one made here.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Does nothing, and since it does not call the base, any base LoadData behavior is
        /// replaced.
        /// </summary>
        public override void LoadData()
        {
        }

        /// <summary>
        /// CreateGrid must run before any column setup, and BindData must run after all of it. Each
        /// table-fed combo column maps a stored ID to a name column of a lookup table found by name
        /// in the same DataSet, so those tables must already be present in it.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_Id"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_Code"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_Name"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Course_Cate_Id"), DataObject.DataSet.Tables["Hr_Training_Course_Category"], "Course_Cate_Id", "Course_Cate_Name", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Course_Type"), DataObject.DataSet.Tables["Hr_Training_Course_Type"], "Course_Type_Id", "Course_Type_Name", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Outcom_Id"), DataObject.DataSet.Tables["Hr_Training_Outcom"], "Outcom_Id", "Outcom_Name", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Service_Type_Id"), DataObject.DataSet.Tables["Hr_Service_Type"], "Service_Type_Id", "Service_Type_Name", ComboComType.NameOnly, true);
            // Sex_Id is configured twice: first as a text column, then as a combo fed by the
            // employee sex list rather than by a DataSet table.
            grid.SetTextColumn(DataObject.GetFieldInfo("Sex_Id"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Gender_Name"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Sex_Id"), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Level_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Year_Exp_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Cate_Prize_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Written_Exa_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Oral_Exa_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Prac_Exa_Name"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Cost_Insti"), true, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Cost_Loca"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Miss_Fee"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Year"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Cate"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Type"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Level"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Insti"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Local"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Ref_Cost_Fee"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("Salary"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Flex_Time_Start"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("Flex_Time_End"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("Flex_Time_Person_Start"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("Flex_Time_Person_End"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("Reg_Time_Start"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("Reg_Time_End"),"","");
            grid.SetTextColumn(DataObject.GetFieldInfo("Commit_Status"), true, true);
            // Like Sex_Id, Commit_Status gets a text setup followed by a combo built from the
            // training result status list.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Commit_Status"), Status_Training.GetResultStatus(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_End_Date"), true, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Method_Of_Training_Id"), DataObject.DataSet.Tables["Hr_Training_Method_Of_Training"], "Method_Of_Training_Id", "Method_Of_Training_Name", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Course_Desc"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Params"), true, true);
            grid.BindData();
        }

        /// <summary>
        /// Resolves the dictionary edit form type by table name through the shared lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Throws if the returned cell value is null, because ToString is called on it
            // directly.
            string active_id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("Course_Id").ToString();
        }
        #endregion

        #region function
        /// <summary>
        /// Releases the designer container only when disposing explicitly, then lets the base
        /// release its own resources.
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

        /// <summary>
        /// Adjusts panels inherited from the base form. The BeginInit and SuspendLayout calls are
        /// paired with EndInit and ResumeLayout at the end, so the changes are applied together.
        /// AutoScaleMode None keeps these pixel sizes unscaled.
        /// </summary>
        private void InitializeComponent()
        {
            this.palMain.BeginInit();
            this.palMain.SuspendLayout();
            this.palBottom.BeginInit();
            this.palRight.BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(336, 53);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(336, 11);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(437, 64);
            this.palRight.Size = new System.Drawing.Size(253, 377);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(437, 53);
            // 
            // FrmHr_Training_Course_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(690, 441);
            this.Name = "FrmHr_Training_Course_List";
            this.Text = "FrmHr_Training_Course_List";
            this.palMain.EndInit();
            this.palMain.ResumeLayout(false);
            this.palBottom.EndInit();
            this.palRight.EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
