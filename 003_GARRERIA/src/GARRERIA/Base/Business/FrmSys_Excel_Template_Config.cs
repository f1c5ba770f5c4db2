/*
 * Lets the user edit a list of Excel template column definitions in a grid and returns the added
 * or edited ones to the caller. The constructor stores the available and selected column lists,
 * then builds the in-memory table, binds the grid columns and applies the layout. Rows are added
 * and removed straight on the shared DataTable. When OK is pressed, Added and Modified rows are
 * copied into retRows as ExcelTemplateConfig objects and the dialog closes with DialogResult.OK;
 * Cancel closes with DialogResult.Cancel and leaves retRows untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    public partial class FrmSys_Excel_Template_Config : FrmDataEditList
    {
        private DataTable _templateInfo = null;
        private List<ExcelTemplateConfig> _columnTemplate = null;
        /// <summary>
        /// Filled only by btnOK_Click and appended to, never cleared, so the caller reads it after
        /// the dialog returns OK.
        /// </summary>
        public List<ExcelTemplateConfig> retRows = new List<ExcelTemplateConfig>();
        private List<ExcelTemplateConfig> _colSelected;

        public FrmSys_Excel_Template_Config(GARRERIAMain ftsmain, List<ExcelTemplateConfig> listCols, List<ExcelTemplateConfig> listColsSelected) : base(ftsmain)
        {
            this.InitializeComponent();

            _columnTemplate = listCols;
            _colSelected = listColsSelected;

            // The footer text is shown only when IsSupperManager is non-zero.
            this.ShowTextFooter = GARRERIAMain.UserInfo.IsSupperManager != 0;

            // LoadData must run before BindGrid, because BindGrid hands _templateInfo to the grid
            // and would otherwise pass null.
            this.LoadData();

            this.BindGrid();

            this.LoadLayout();

            this.ConfigGrid();
        }

        public override void LoadData()
        {
            // The first call only builds the empty five-column schema, so nothing from
            // _colSelected is loaded at that point.
            if (this._templateInfo == null)
            {
                
                this._templateInfo = new DataTable("SYS_EXCEL_TEMPLATE_CONFIG");
                DataColumn colColumnName = new DataColumn("Column_Name", typeof(string));
                DataColumn colColumnCaption = new DataColumn("Column_Caption", typeof(string));
                DataColumn colDataType = new DataColumn("Data_Type", typeof(string));
                DataColumn colFormat = new DataColumn("Format", typeof(string));// Định dạng hiển thị dữ liệu
                DataColumn colIndex = new DataColumn("Index", typeof(int));
                this._templateInfo.Columns.Add(colColumnName);
                this._templateInfo.Columns.Add(colColumnCaption);
                this._templateInfo.Columns.Add(colDataType);
                this._templateInfo.Columns.Add(colFormat);
                this._templateInfo.Columns.Add(colIndex);
            }
            else
            {
                // Load lại danh sách đã lưu
                foreach (var item in _colSelected)
                {
                    // Values are taken in the same order as the columns were added: name, caption,
                    // type, format, index.
                    this._templateInfo.Rows.Add(new object[] { item.Column_Name, item.Column_Caption, item.Data_Type, item.Format, item.Index });
                }
                // Marks the reloaded rows Unchanged, so btnOK_Click skips them unless the user
                // edits them afterwards.
                this._templateInfo.AcceptChanges();
            }

        }

        public void BindGrid()
        {
            this.grid.CreateGrid(this._templateInfo);
            // The Column_Name combo offers exactly the Column_Name values of the available columns
            // list, in its order.
            var comboColumn = _columnTemplate.Select(o => o.Column_Name).ToArray();
            ArrayList items = new ArrayList(comboColumn);
            this.grid.SetComboColumn(new FieldInfo("Column_Name", System.Data.DbType.String, false, false), items);
            this.grid.SetTextColumn(new FieldInfo("Column_Caption", System.Data.DbType.String, false, true), false, false);
            this.grid.SetComboMultiColumn(new FieldInfo("Data_Type", System.Data.DbType.String, false, false), Generate_ComboMultiListType());
            this.grid.SetTextColumn(new FieldInfo("Format", System.Data.DbType.String, false, false), false, false);
            this.grid.SetNumberColumn(new FieldInfo("Index", System.Data.DbType.Int32, false, false), 0);
            this.grid.BindDataTable();

        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Multi-select lets DeleteRecord remove several grid rows at once.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        /// Thêm mới dữ liệu
        /// </summary>
        public override void NewRecord()
        {   
            try
            {
                // A new row is Added with every field null; btnOK_Click later turns the null
                // strings into empty text and the null Index into 0.
                this._templateInfo.Rows.Add(this._templateInfo.NewRow());
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Xóa bản ghi
        /// </summary>
        public override void DeleteRecord()
        {
            try
            {
                // Xóa các bản ghi được chọn trên lưới
                List<DataRow> _refSelected = new List<DataRow>();
                // All selected rows are resolved to DataRow objects before any removal, because
                // removing a row shifts the grid row handles that the later indexes refer to.
                int[] selected = this.grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < selected.Length; i++)
                {
                    int idx = selected[i];
                    DataRow _row = this.grid.ViewGrid.GetDataRow(idx);
                    _refSelected.Add(_row);
                }
                foreach (var item in _refSelected)
                {
                    // Rows.Remove takes the row out of the table completely instead of marking it
                    // Deleted, so it never reaches the RowState check in btnOK_Click.
                    this._templateInfo.Rows.Remove(item);
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Cập nhật dữ liệu
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            foreach (DataRow item in this._templateInfo.Rows)
            {
                // Only rows added or edited since the last AcceptChanges are returned. For
                // example, with three reloaded rows, one of them edited and one new row added,
                // retRows gets two items.
                if (item.RowState == DataRowState.Modified ||
                    item.RowState == DataRowState.Added)
                {
                    ExcelTemplateConfig excelConfig = new ExcelTemplateConfig()
                    {
                        Column_Name = item["Column_Name"].ToString(),
                        Column_Caption = item["Column_Caption"].ToString(),
                        Data_Type = item["Data_Type"].ToString(),
                        Format = item["Format"].ToString(),
                        Index = item.IsNull("Index") ? default(int) : Convert.ToInt32(item["Index"].ToString())
                    };
                    this.retRows.Add(excelConfig);
                }
            }
            this.Close();
        }

        /// <summary>
        /// Ghi lại dữ liệu
        /// </summary>
        public override void EndEdit()
        {
            
        }

        /// <summary>
        /// Kiểm tra dữ liệu có thay đổi hay không
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            // Reports NoChanged no matter what the user did in the table.
            return ChangedStatus.NoChanged;
        }

        /// <summary>
        /// Đóng trạng thái thêm bản ghi
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Tạo danh sách các kiểu dữ liệu hỗ trợ
        /// </summary>
        static List<ItemCombobox> Generate_ComboMultiListType()
        {
            // Each entry pairs the CLR type name (String, DateTime, Decimal, Int32, Int16) with a
            // code string from "1" to "5".
            List<ItemCombobox> refType = new List<ItemCombobox>();
            refType.Add(new ItemCombobox(typeof(string).Name.ToString(), "1"));
            refType.Add(new ItemCombobox(typeof(DateTime).Name.ToString(), "2"));
            refType.Add(new ItemCombobox(typeof(decimal).Name.ToString(), "3"));
            refType.Add(new ItemCombobox(typeof(int).Name.ToString(), "4"));
            refType.Add(new ItemCombobox(typeof(short).Name.ToString(), "5"));
            return refType;
        }
    }
}
