using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Salary_Column_Config_EditList : FrmDataEditList
    {
        #region "Variable"

        private Pr_Salary_Column_Config _objTable;
        /// <summary>
        /// Stays empty unless the typeData constructor supplies a value.
        /// </summary>
        private string _typeData = string.Empty;
        #endregion

        #region "Contructor"

        public FrmPr_Salary_Column_Config_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Salary_Column_Config_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            _typeData = string.Empty;
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Unlike the ftsmain-only constructor, this one loads and binds data itself, so _typeData
        /// must be assigned before LoadData and BindGrid run.
        /// </summary>
        public FrmPr_Salary_Column_Config_EditList(GARRERIAMain ftsmain, string typeData) : base(ftsmain)
        {
            _typeData = string.Empty;
            InitializeComponent();
            _typeData = typeData;
            LoadData();
            BindGrid();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region "Phương thức thao tác dữ liệu"

        /// <summary>
        /// The first call only creates the data object. Later calls push _typeData into it and
        /// reload, so the reload branch depends on _objTable having been set by an earlier first
        /// call.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Pr_Salary_Column_Config(GARRERIAMain);
                _objTable = (Pr_Salary_Column_Config)DataObject;
            }
            else
            {
                _objTable.TypeData = _typeData;
                _objTable.LoadData();
            }
        }

        public void BindGrid()
        {
            grid.CreateGrid(_objTable.DataSet, _objTable.DataTable, _objTable.TableName); //Tạo lưới, bắt buộc
            grid.SetTextColumn(_objTable.GetFieldInfo("column_code"), true, true); //Tạo cột kết thúc bằng dấu cách
            grid.SetTextColumn(_objTable.GetFieldInfo("column_name"), true, true); //Tạo cột kết thúc bằng dấu cách
            grid.SetLookupTextColumn(_objTable.GetFieldInfo("loc"), true);
            grid.SetTextColumn(_objTable.GetFieldInfo("category"), true, true); //Tạo cột có code
            // Fn_table must already be in the same DataSet, because its note and sf_name columns
            // feed this combo.
            grid.SetComboMultiColumn(_objTable.GetFieldInfo("sf_name"), _objTable.DataSet.Tables["Fn_table"], "note", "sf_name", ComboComType.NameOnly, true);

            grid.SetNumberColumn(_objTable.GetFieldInfo("formula"));
            grid.SetTextColumn(_objTable.GetFieldInfo("description"), false, true); //Tạo cột kết thúc bằng dấu cách
            grid.SetTextColumn(_objTable.GetFieldInfo("note"), false, false); //Tạo cột kết thúc bằng dấu cách
            grid.SetDateColumn(_objTable.GetFieldInfo("create_date")); //Tạo cột ngày máy sẽ hỏi FormatString ngày nào
            grid.SetNumberColumn(_objTable.GetFieldInfo("row_id")); //Tạo cột số. param1: Field trả về từ lớp DBB tương ứng, param2: ko xuất hiện giá trị 0
            grid.BindData(); //Bind vào mấy cái field hiển thị
        }

        #endregion

        #region "Phương thức Load giao diện"

        /// <summary>
        /// The locks are set after base.LoadLayout so they apply on top of the restored layout.
        /// Each name must match a column bound in BindGrid, or the indexer returns null.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["column_name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["category"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["note"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["create_date"].OptionsColumn.AllowEdit = false;
        }


        #region "TreeList"

        /// <summary>
        /// Runs after the base handler so the indicator width fits the row count shown at that
        /// point; only GARRERIAException is caught here.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                base.FocusedNodeChanged(node);
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch(GARRERIAException err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        #endregion

        #region "Grid"

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Upper-casing makes the field match case-insensitive, and only the loc column
                // triggers a lookup.
                if (ncol.FieldName.ToUpper() == "LOC")
                {
                    var lookupColumns = new string[] { "category" };

                    var groupColumns = new string[] { "category" };

                    // Looks up garreria_cat_dic with category as both the lookup column and the
                    // grouping column.
                    bool result = ProcessLookupColumn(gr, textbox, "garreria_cat_dic", "ELSE", nrow, ncol, lookupColumns, groupColumns);
                }

            }
            catch(GARRERIAException err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }
        #endregion
        #endregion

        #region "Xử lý"

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region "InitializeComponent"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">bool, báo hiệu tiến trình hủy đối tượng được gọi</param>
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

        #region "Windows Form Designer generated code"


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.groupGrid.Location = new System.Drawing.Point(8, 8);
            this.groupGrid.Size = new System.Drawing.Size(894, 358);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(909, 396);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(909, 8);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(909, 8);
            // 
            // FrmPr_Salary_Column_Config_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 412);
            this.Name = "FrmPr_Salary_Column_Config_EditList";
            this.Text = "FrmPr_Salary_Column_Config_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
