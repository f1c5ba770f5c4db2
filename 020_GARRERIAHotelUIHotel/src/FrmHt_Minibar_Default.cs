/*
 * Lists the default minibar items for each room class in an editable grid. When built with a room
 * class id, it instead records the quantities used for that class. In that second mode the form
 * name gets a _USE suffix, the grid is filtered to the class, the item fields become read-only,
 * the toolbar is hidden and the Ok and Cancel buttons are shown. The plus and minus buttons change
 * QUANTITY_USE, and the Ok property tells the caller which button closed the form. Item codes
 * typed into the grid are resolved against DM_ITEM to fill ITEM_NAME.
 */
using System;
using System.Drawing;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.ReportBase;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// FrmHt_Minibar_Default
    /// </summary>
    public class FrmHt_Minibar_Default : FrmDataEditList
    {
        #region "private members"
        /// <summary>
        /// Set only by the Ok and Cancel handlers, so it stays false if the form is closed any
        /// other way.
        /// </summary>
        private bool mOk;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnOk;

        /// <summary>
        /// An empty value selects setup mode. Any other value is the room class that usage mode
        /// filters to.
        /// </summary>
        private string mRoom_Class_Id = string.Empty;
        #endregion

        /// <summary>
        /// Construction
        /// </summary>
        public FrmHt_Minibar_Default()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="showdialog"></param>
        public FrmHt_Minibar_Default(GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {

            // Explicitly empty, so this overload always opens in setup mode.
            mRoom_Class_Id = string.Empty;
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout(); //must call after ConfigGrid
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="roomclassid"></param>
        /// <param name="showdialog"></param>
        public FrmHt_Minibar_Default(GARRERIAMain ftsmain, string roomclassid, bool showdialog)
            : base(ftsmain, showdialog)
        {
            mRoom_Class_Id = roomclassid;
            InitializeComponent();

            if (mRoom_Class_Id != string.Empty)
            {
                // The suffix is added before ConfigGrid and LoadLayout run, so the two modes carry
                // different form names by then.
                this.Name += "_USE";
            }

            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout(); //must call after ConfigGrid

            // These column changes come after ConfigGrid and LoadLayout, so they are applied on
            // top of any configured or restored layout.
            if (mRoom_Class_Id != string.Empty)
            {
                this.groupBox.Visible = true;
                // A VisibleIndex of -1 hides the room class column, since every row shown belongs
                // to the one class.
                this.grid.ViewGrid.Columns["ROOM_CLASS_ID"].VisibleIndex = -1;
                // Item code, name and default quantity become read-only, leaving QUANTITY_USE as
                // BindGrid set it.
                this.grid.ViewGrid.Columns["ITEM_ID"].OptionsColumn.AllowEdit = false;
                this.grid.ViewGrid.Columns["ITEM_NAME"].OptionsColumn.AllowEdit = false;
                this.grid.ViewGrid.Columns["QUANTITY_DEFAULT"].OptionsColumn.AllowEdit = false;
                this.ToolBar.Visible = false;
                // Filters rows to ROOM_CLASS_ID equal to the given id, with empty display text.
                this.grid.ViewGrid.Columns["ROOM_CLASS_ID"].FilterInfo =
                                    new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[ROOM_CLASS_ID] = '" + mRoom_Class_Id + "'", string.Empty,
                    mRoom_Class_Id, DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter);
            }
        }

        /// <summary>
        /// Bind data to grid
        /// </summary>
        public override void BindGrid()
        {
            // The DECIMAL_QTY system variable is unboxed straight to int, so it must be stored as
            // an int. It sets the decimal places of both quantity columns.
            int decimalqty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            //Grid in editgrid
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
            // The room class and VAT tax combos read DM_ROOM_CLASS and DM_VAT_TAX from the same
            // dataset, showing names and storing ids.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VAT_TAX_ID"), DataObject.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", ComboComType.NameOnly, false);
            // ITEM_ID is a lookup text column whose typed codes are handled in GridValidatingCell
            // and GridTextBoxLookup.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_DEFAULT"), decimalqty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_USE"), decimalqty);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            // PLUS and MINUS are button columns that GridButtonClick tells apart by field name.
            grid.SetButton(DataObject.GetFieldInfo("PLUS"), "+");
            grid.SetButton(DataObject.GetFieldInfo("MINUS"), "-");

            grid.BindData();
        }

        /// <summary>
        /// Phương thức khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // Each load creates a new Ht_Minibar_Default for the current GARRERIAMain.
            DataObject = new Ht_Minibar_Default(GARRERIAMain);
        }

        /// <summary>
        /// Phương thức thực hiện khi việc nhập liệu hoàn tất trên grid
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="e"></param>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The active editor's Tag is read as a bool flag. When the Tag is missing or not a
                // bool, the cast fails, the empty catch leaves endEdit false, and the value is not
                // processed.
                BaseEdit textbox = gridview.ActiveEditor;
                bool endEdit = false;
                try
                {
                    endEdit = (bool)textbox.Tag;
                }
                catch (Exception)
                {

                }

                // Acts only for a non-lookup TextEdit with a true Tag and a focused row handle of
                // 0 or more, so negative row handles are skipped.
                if (!(gridview.ActiveEditor is LookUpEdit)
                    && gridview.ActiveEditor is TextEdit
                    && textbox != null && textbox.Tag != null && endEdit
                    && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col = gridview.FocusedColumn;
                    int nrow = gridview.FocusedRowHandle;
                    // The value is written to the row and the binding is committed before the
                    // column switch, so ProcessGridColumn works on the new item code.
                    Grid.SetValue(nrow, col.FieldName, e.Value);

                    this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    DataObject.EndEdit();

                    string currentfield = col.FieldName.ToUpper();
                    switch (currentfield)
                    {
                        case "ITEM_ID":
                            {
                                // Looks the code up in DM_ITEM with no extra condition (1=1) and
                                // copies ITEM_NAME into the row. e.Value then takes the editor's
                                // value, which the lookup may have changed.
                                ProcessGridColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, col, new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
                                e.Value = textbox.EditValue;
                                break;
                            }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Phương thức thực hiện khi vào xem trạng thái của control để bật lên control phío sau textbox hay không
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string currentfield = ncol.FieldName.ToUpper();
                switch (currentfield)
                {
                    case "ITEM_ID":
                        {
                            // Same DM_ITEM lookup and ITEM_NAME copy as in GridValidatingCell, but
                            // done through ProcessLookupColumn.
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "ITEM_NAME" }, new string[] { "ITEM_NAME" });
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Phương thức lấy dic
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Phương thức lấy dic
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Phương thức thiết lập tổng trên footer (nếu có)
        /// </summary>
        public override void SetTextFooter()
        {
            string tmp = grid.CurrentColumnName.ToUpper();
            string txtFoundRowTotal = grid.CurrentCellValue.ToString();
            switch (tmp)
            {
                default:
                    grid.SetTextFooter(string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Phương thức xử lí khi nhấn trên button
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid,
            DevExpress.XtraEditors.Controls.EditorButton button,
            int nrow, GridColumn ncol)
        {
            try
            {
                // The used quantity is read as a decimal. A column other than PLUS or MINUS leaves
                // it unchanged, and it is written back as is.
                decimal quantityUsed = Convert.ToDecimal(grid.GetValue(nrow, "QUANTITY_USE"));

                if (ncol.FieldName == "PLUS")
                {
                    quantityUsed++;
                }
                else if (ncol.FieldName == "MINUS")
                {
                    // MINUS subtracts only when at least 1 remains, so a quantity from 0 up to 1
                    // is never taken below zero: 2 becomes 1, 0.5 stays 0.5 and 0 stays 0.
                    if (quantityUsed >= 1)
                    {
                        quantityUsed--;
                    }
                }
                // Writes the new count back, then commits the binding and the data object, the
                // same commit sequence that GridValidatingCell uses.
                grid.SetValue(nrow, "QUANTITY_USE", quantityUsed);
                this.BindingContext[this.DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Phương thức kiểm tra sự thay đổi trên grid
        /// </summary>
        /// <returns></returns>
        protected override ChangedStatus CheckChanged()
        {
            // In usage mode the form always reports no changes. In setup mode the base check
            // decides.
            if (mRoom_Class_Id != string.Empty)
                return ChangedStatus.No;
            return base.CheckChanged();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            mOk = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mOk = false;
            this.Close();
        }

        /// <summary>
        /// Property Ok
        /// </summary>
        public bool Ok
        {
            // True only when the form was closed through the Ok button.
            get { return mOk; }
        }

        /// <summary>
        /// Phương thức dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places the Ok and Cancel buttons in groupBox at the bottom, both anchored top-right. The
        /// room class constructor is what makes groupBox visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupBox.SuspendLayout();
            this.groupTop.BeginInit();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(378, 195);
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Location = new System.Drawing.Point(0, 291);
            this.groupBox.Size = new System.Drawing.Size(378, 43);
            this.split.Size = new System.Drawing.Size(5, 195);
            this.groupTop.Size = new System.Drawing.Size(378, 70);
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(209, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(291, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(378, 334);
            base.Name = "FrmHt_Minibar_Default";
            this.Text = "FrmHt_Minibar_Default";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupTop.EndInit();
            base.ResumeLayout(false);
        }
    }
}
