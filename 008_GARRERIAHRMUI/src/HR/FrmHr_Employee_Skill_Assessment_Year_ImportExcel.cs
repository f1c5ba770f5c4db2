/*
 * Shows yearly skill-assessment rows in a grid beside a department tree, filtered by an assessment
 * period picked from a combo box. The constructor sets the tree-to-grid key fields, builds the
 * designer controls, fills the period list, binds and configures the grid and tree, loads the
 * layout, then focuses the first department. Choosing a period maps its label to an integer in the
 * period field, and LoadData copies that number into the shared data object before reloading it.
 * mHr_Skill_Year is the typed handle on DataObject, so LoadData must have created it before the
 * period can be pushed.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.HRMReport;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Skill_Assessment_Year_ImportExcel : FrmDataList
    {
        /// <summary>
        /// Period code sent to the data object on reload; cboPeriod_Changed sets it to 0, 1, 2 or
        /// 3, and it starts at 0.
        /// </summary>
        public int period = 0;
        public Hr_Employee_Skill_Assessment_Year_ImportExcel mHr_Skill_Year;
        public FrmHr_Employee_Skill_Assessment_Year_ImportExcel()
        {
            // Builds only the designer controls; no data object, grid binding or layout is set up
            // on this path.
            InitializeComponent();
        }

        public FrmHr_Employee_Skill_Assessment_Year_ImportExcel(GARRERIAMain ftsmain) : base(ftsmain, "_Hr_HCNV_DanhGiaNangLuc")
        {
            // These names go to the FrmDataList base: the tree and grid relate through the
            // HrDepartmentID column, and ParentID is the parent key, matching the tree built in
            // BindTreeList.
            this.RelTreeListIdField = "HrDepartmentID";
            this.RelGridIdField = "HrDepartmentID";
            this.ParentRelGridIdField = "ParentID";
            // The tree is shown unless BooleanHelper.IsFalse reports this setting as false; the
            // same negated pattern drives every flag in this form.
            this.ShowTreeList = !BooleanHelper.IsFalse("ShowTreeList_Hr_HCNV_DanhGiaNangLuc");
            this.MdiParent = GARRERIAApplication.MainForm;
            this.Name = "Hr_HCNV_DanhGiaNangLuc".ToUpper();
            InitializeComponent();
            SetControl();
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            // Guard so the first node is focused only when the tree has nodes; indexing Nodes[0]
            // on an empty tree is skipped.
            if (treeList.Nodes.Count > 0)
            {
                treeList.FocusedNode = treeList.Nodes[0];
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Grid footer is shown unless the named setting is false.
            grid.ViewGrid.OptionsView.ShowFooter = !BooleanHelper.IsFalse("ShowGrid_Hr_HCNV_DanhGiaNangLuc");
        }

        public override void LoadData()
        {
            // First call creates the data object and keeps a typed reference; the period field is
            // not passed on this path, so the new object keeps its own starting period.
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_Skill_Assessment_Year_ImportExcel(this.GARRERIAMain, !BooleanHelper.IsFalse("CommonData_Hr_HCNV_DanhGiaNangLuc"));
                mHr_Skill_Year = (Hr_Employee_Skill_Assessment_Year_ImportExcel)this.DataObject;
            }
            else
            {
                // The period must be copied before LoadData so the reload queries the period just
                // chosen in the combo box.
                mHr_Skill_Year.period = period;
                this.DataObject.LoadData();
            }
        }
        public override void BindGrid()
        {
            // The grid is created from the data object's table before any column is set up, and
            // BindData runs only after every column call.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each text column takes two flags from settings named after the field: the first is
            // AllowFix, the second Visible, both on unless the setting is false.
            grid.SetTextColumn(DataObject.GetFieldInfo("HrStaffID"), !BooleanHelper.IsFalse("AllowFix_HrStaffID_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_HrStaffID_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), !BooleanHelper.IsFalse("AllowFix_Name_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Name_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("UserCode"), !BooleanHelper.IsFalse("AllowFix_UserCode_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_UserCode_Hr_HCNV_DanhGiaNangLuc"));
            // Both format arguments of every date column here are dd/MM/yyyy.
            grid.SetDateColumn(DataObject.GetFieldInfo("FromDate"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetDateColumn(DataObject.GetFieldInfo("ToDate"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("Period"), !BooleanHelper.IsFalse("AllowFix_Period_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Period_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Cycle"), !BooleanHelper.IsFalse("AllowFix_Cycle_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Cycle_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LanhDao"), !BooleanHelper.IsFalse("AllowFix_LanhDao_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_LanhDao_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ChuyenMon"), !BooleanHelper.IsFalse("AllowFix_ChuyenMon_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ChuyenMon_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("KetQua"), !BooleanHelper.IsFalse("AllowFix_KetQua_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_KetQua_Hr_HCNV_DanhGiaNangLuc"));
            // Number columns take no per-field settings, unlike the text columns.
            grid.SetNumberColumn(DataObject.GetFieldInfo("MuctieuNamdau"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("KetquaNamdau"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("KetquaThucte"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("DoquantrongMucTieu"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ThoihanhoanthanhKetquaChung"), !BooleanHelper.IsFalse("AllowFix_ThoihanhoanthanhKetquaChung_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ThoihanhoanthanhKetquaChung_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ThoihanhoanthanhKetqua"), !BooleanHelper.IsFalse("AllowFix_ThoihanhoanthanhKetqua_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ThoihanhoanthanhKetqua_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ThoihanhoanthanhChamNhat"), !BooleanHelper.IsFalse("AllowFix_ThoihanhoanthanhChamNhat_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ThoihanhoanthanhChamNhat_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ThoihanhoanthanhChamNhatKetqua"), !BooleanHelper.IsFalse("AllowFix_ThoihanhoanthanhChamNhatKetqua_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ThoihanhoanthanhChamNhatKetqua_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("LoaiBaoCao"), !BooleanHelper.IsFalse("AllowFix_LoaiBaoCao_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_LoaiBaoCao_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("BaoCao"), !BooleanHelper.IsFalse("AllowFix_BaoCao_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_BaoCao_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetDateColumn(DataObject.GetFieldInfo("Ngaythuchien"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetDateColumn(DataObject.GetFieldInfo("Creadate"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("Creator"), !BooleanHelper.IsFalse("AllowFix_Creator_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Creator_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Modifier"), !BooleanHelper.IsFalse("AllowFix_Modifier_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Modifier_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("HrDepartmentID"), !BooleanHelper.IsFalse("AllowFix_HrDepartmentID_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_HrDepartmentID_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), !BooleanHelper.IsFalse("AllowFix_Note_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_Note_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("STT"), !BooleanHelper.IsFalse("AllowFix_STT_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_STT_Hr_HCNV_DanhGiaNangLuc"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), !BooleanHelper.IsFalse("AllowFix_ID_Hr_HCNV_DanhGiaNangLuc"), !BooleanHelper.IsFalse("Visible_ID_Hr_HCNV_DanhGiaNangLuc"));
            grid.BindData();
        }

        public override void BindTreeList()
        {
            // The tree reads the Hr_Department table from the same DataSet, keyed by
            // HrDepartmentID with ParentID as parent; its columns take only the AllowFix flag.
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Department"], "HrDepartmentID", "ParentID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("HrDepartmentID"), !BooleanHelper.IsFalse("AllowFix_HrDepartmentID_Hr_HCNV_DanhGiaNangLuc"));
            treeList.SetTextColumn(DataObject.GetFieldInfo("ParentID"), !BooleanHelper.IsFalse("AllowFix_ParentID_Hr_HCNV_DanhGiaNangLuc"));
            treeList.SetTextColumn(DataObject.GetFieldInfo("Name"), !BooleanHelper.IsFalse("AllowFix_Name_Hr_HCNV_DanhGiaNangLuc"));
            treeList.BindData();
        }

        #region ==== Control  ====

        public void SetControl()
        {
            // The period list comes from the static ListPeriod of the data class; one entry is
            // then removed by a new item carrying the same id and text, and the first remaining
            // entry is selected.
            cboPeriod.Set(Hr_Employee_Skill_Assessment_Year_ImportExcel.ListPeriod());
            cboPeriod.ComboBox.Properties.Items.Remove(new ItemCombobox("2022 cuối kỳ", "2022 cuối kỳ"));
            cboPeriod.ComboBox.SelectedIndex = 0;
        }

        private void cboPeriod_Changed(object sender, ComboChangedEventArgs e)
        {
            // EditValue is cast to ItemCombobox and its Id turned into a string, so the cases
            // compare against the period labels themselves.
            var id = ((ItemCombobox)cboPeriod.ComboBox.EditValue).Id.ToString();
            switch (id)
            {
                // Example: picking "2022 giữa kỳ" sets period to 1, and LoadData then sends 1 to
                // the data object; "2023 giữa kỳ" gives 3.
                case "2022 giữa kỳ":
                    period = 1;
                    break;
                case "2023 giữa kỳ":
                    period = 3;
                    break;
                case "2022 cuối kỳ":
                    period = 0;
                    break;
                // Any label not listed above, including an entry added later to ListPeriod, falls
                // to period 2.
                default:
                    period = 2;
                    break;
            }
            // Reloads at once with the new period, through the else branch of LoadData whenever
            // the data object already exists.
            LoadData();
        }

        #endregion

    }
}
