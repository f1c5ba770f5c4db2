/*
 * Shows a department tree and an employee grid from the Hr_Training_Employee_Sm_Recommend_ImportEx
 * business object, filtered by a training course and an effective date. Picking a training type
 * refills the course combo, and each course change updates Training_Course_Id. Clicking Load
 * copies the date into EffectiveDate and calls LoadData, which pushes both fields into the
 * business object and reloads it. The first LoadData call only creates the business object, so the
 * constructor binds grid and tree before any filtered load happens.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Training_Employee_Sm_Recommend_ImportEx : GARRERIA.Base.Forms.FrmDataList
    {
        #region Declare Variables
        /// <summary>
        /// Typed view of DataObject, assigned by the first LoadData call and null until then.
        /// </summary>
        public HRMBusiness.Recruitment.Hr_Training_Employee_Sm_Recommend_ImportEx mHr_Training_ImportEx;
        /// <summary>
        /// Copied into the business object on every later LoadData; kept in step with the course
        /// combo and set to empty when no course is selected.
        /// </summary>
        public string Training_Course_Id = string.Empty;
        /// <summary>
        /// Starts as today and is replaced from the date control only when Load is clicked.
        /// </summary>
        public DateTime EffectiveDate = DateTime.Today;

        #endregion
        #region Constructors
        public FrmHr_Training_Employee_Sm_Recommend_ImportEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadData must run before BindGrid and BindTreeList, because both read DataObject, which
        /// only the first LoadData call creates.
        /// </summary>
        public FrmHr_Training_Employee_Sm_Recommend_ImportEx(GARRERIAMain ftsmain): base(ftsmain,DataName)
        {
            // Tree nodes and grid rows are related through Hr_Department_Id, with Parent_Id as the
            // tree's parent key.
            RelTreeListIdField = "Hr_Department_Id";
            RelGridIdField = "Hr_Department_Id";
            ParentRelGridIdField = "Parent_Id";
            ShowTreeList = Configuration.SettingsConfig.Settings.Default.HrmHr_Training_SmShowTreeList;

            Owner = global::Resources.MainFormHolder.SharedForm;
            Name = "FrmHr_Training_Employee_Sm_Recommend_ImportEx".ToUpper();
            InitializeComponent();
            // Set các thông số cần thiết
            SetControl();
            // Khởi tạo các đối tượng dựa vào CSDL
            LoadData();

            // Tạo ra các Grid
            BindGrid();
            BindTreeList();

            // Định dạng cho phù hợp
            ConfigGrid();
            ConfigTreeList();
            // Load các layout đã lưu
            LoadLayout();
            // Guarded because indexing Nodes[0] on an empty tree would throw.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);
        }
        #endregion
        #region Overrides
        public override void LoadData()
        {
            // On the first call the object is only created, and the method returns without setting
            // filters or loading.
            if (DataObject == null)
            {
                DataObject = new HRMBusiness.Recruitment.Hr_Training_Employee_Sm_Recommend_ImportEx(GARRERIAMain, Configuration.SettingsConfig.Settings.Default.HrmFull_DebugData);
                mHr_Training_ImportEx = (HRMBusiness.Recruitment.Hr_Training_Employee_Sm_Recommend_ImportEx)DataObject;
                return;
            }
            // Filters are set before the business object's LoadData so that reload uses the
            // current course and date.
            mHr_Training_ImportEx.EffectiveDate = EffectiveDate;
            mHr_Training_ImportEx.Training_Course_Id = Training_Course_Id;
            mHr_Training_ImportEx.LoadData();
        }

        public void SetControl()
        {
            //Loại khóa đào tạo
            cboType.Set(Hr_Training_Course_Sm.GetListCourseType(GARRERIAMain));
            // The first course type is preselected.
            cboType.ComboBox.SelectedIndex = 0;
        }

        public override void ShowFormEditor(bool flgnew)
        {
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_Code"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Employee_Name"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_Id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_Name"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Parent_Id"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Parent_Name"), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("Join_Date_Company"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("Departure_Date"), "", "");
            grid.BindData();
        }

        public override void BindTreeList()
        {

            // The tree is built from the Hr_Department table of the same DataSet, not from
            // DataObject.DataTable, which feeds the grid.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Department"], "Hr_Department_Id", "Parent_Id");
            treeList.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_Id"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Parent_Id"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("Hr_Department_Name"), false);
            treeList.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Set after the base call, so this value is the one in effect when the method returns.
            grid.ViewGrid.OptionsView.ShowFooter = false;
        }

        #endregion
        #region event khi chọn khóa đào tạo thay đổi
        private void cboType_TypeChange(object sender, ComboChangedEventArgs e)
        {
            // Requires a selected type, since EditValue is cast straight to ItemCombobox.
            var type_id = ((ItemCombobox)cboType.ComboBox.EditValue).Id.ToString();
          
            // Cleared first so courses of the previously selected type are removed before the new
            // type's courses are loaded.
            cboSmName.ComboBox.Properties.Items.Clear();
            cboSmName.Set(mHr_Training_ImportEx.LoadCourseSm(type_id),"Training_Course_Id", "Name");
            // When the course list for the type is empty, EditValue stays null and
            // Training_Course_Id is cleared.
            cboSmName.ComboBox.SelectedIndex = 0;
            var course = cboSmName.ComboBox.EditValue as ItemCombobox;
            Training_Course_Id = course != null ? course.Id.ToString() : string.Empty;
        }
        #endregion
        #region event khi chọn nội dung đào tạo thay đổi
        private void cboSmName_TypeChange(object sender, ComboChangedEventArgs e)
        {
            // Same null-safe update as in the type handler, so an empty selection clears the
            // course filter.
            var course = cboSmName.ComboBox.EditValue as ItemCombobox;
            Training_Course_Id = course != null ? course.Id.ToString() : string.Empty;
        }
        #endregion
        #region event khi chọn ngày thay đổi
        /// <summary>
        /// The designer wires this handler to btnLoad.Click and to no cdDate event, so a new date
        /// takes effect only when Load is clicked.
        /// </summary>
        private void cdDate_DateTimeChange(object sender, EventArgs e)
        {
            // Requires a date in the control, since EditValue is cast directly to DateTime.
            EffectiveDate = (DateTime)cdDate.DateTime.EditValue;
            LoadData();
        }
        #endregion
    }
}
