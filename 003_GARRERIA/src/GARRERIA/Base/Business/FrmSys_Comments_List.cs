/*
 * Lists comments in a DevExpress grid and lets the user open, edit or delete them through the
 * inherited list-form machinery. Each constructor calls LoadData, BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order, because BindGrid reads the DataObject that LoadData
 * creates. The form name, key table and field name given to the constructor are handed to the
 * Sys_Comments business object before it loads. The same values are later handed to the edit form.
 * After a saved change or a delete, IsResetData is raised so other code can tell that the comment
 * data changed.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Comments_List : FrmDataList
    {
        // con trỏ đến lớp nghiệp vụ của nó
        public Sys_Comments mSys_Comments;

        private System.ComponentModel.IContainer components = null;

        public FrmSys_Comments_List()
        {
            InitializeComponent();
        }

        public FrmSys_Comments_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Sys_Comments")
        {
            InitializeComponent();
            
            LoadData();

            BindGrid();

            ConfigGrid();

            ConfigAction();

            LoadLayout();
        }

        /// <summary>
        /// Filter values read by LoadData and GetfrmDataEditDetail; they stay null unless the
        /// four-argument constructor is used.
        /// </summary>
        private string nameForm { get; set; }
        private string keyTable { get; set; }
        private string fieldName { get; set; }

        public FrmSys_Comments_List(GARRERIAMain ftsmain, string NameForm, string KeyTable, string FieldName)
            : base(ftsmain, "Sys_Comments")
        {
            // These are assigned before LoadData runs, since LoadData copies them into the
            // business object.
            nameForm = NameForm;
            keyTable = KeyTable;
            fieldName = FieldName;
            InitializeComponent();

            LoadData();

            BindGrid();

            ConfigGrid();

            ConfigAction();

            LoadLayout();

            //Cấu hình hiển thị toolbar
            ToolBar.PrintVisible = BarItemVisibility.Always;
            ToolBar.EditListVisible = BarItemVisibility.Always;

            ToolBar.HelpVisible = BarItemVisibility.Always;
            ToolBar.ShowLogVisible = BarItemVisibility.Always;
        }

        /// <summary>
        /// Builds the list from a supplied DataSet and condition, and hides the New button on the
        /// toolbar.
        /// </summary>
        public FrmSys_Comments_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "Sys_Comments", condition, val, allowempty)
        {
            InitializeComponent();

            LoadData();

            BindGrid();

            ConfigGrid();

            ConfigAction();

            LoadLayout();

            ToolBar.NewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Set to true after each saved change or delete; the form itself only sets it.
        /// </summary>
        public bool IsResetData { get; set; }

        public override void LoadData()
        {
            // In SelectOnly mode the business object wraps the DataSet passed in, and the filter
            // values are not applied.
            if (Mode == FormLoadMode.SelectOnly)
            {
                DataObject = new Sys_Comments(GARRERIAMain, DataSet);
            }
            else
            {
                // The first load creates the business object and keeps a typed reference in
                // mSys_Comments. Later calls reuse it with the current filters.
                if (DataObject == null)
                {
                    DataObject = new Sys_Comments(GARRERIAMain, true);
                    mSys_Comments = DataObject as Sys_Comments;
                    mSys_Comments.NameForm = nameForm;
                    mSys_Comments.KeyTable = keyTable;
                    mSys_Comments.FieldName = fieldName;
                    mSys_Comments.LoadData();
                }
                else
                {
                    mSys_Comments.NameForm = nameForm;
                    mSys_Comments.KeyTable = keyTable;
                    mSys_Comments.FieldName = fieldName;
                    mSys_Comments.LoadData();
                }
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns["CreateDate"].Group();
            grid.ViewGrid.ExpandAllGroups();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;

            grid.ViewGrid.Columns["CreateDate"].SortOrder = ColumnSortOrder.Descending;
        }

        public override void BindGrid()
        {
            // Builds the grid columns from the DataObject that LoadData created, so BindGrid must
            // run after LoadData.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Content"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CommentId"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ParentCommentId"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FormatType"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("RecordId"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PageId"), true, false);

            // Status is chosen from the Comment_Status item list, IsCompleted appears as a
            // checkbox, and StatusDate is shown as day/month/year.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Status"), Comment_Status.GetListItem(GARRERIAMain));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsCompleted"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CreateName"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifyDate"), true, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("StatusDate"), "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifyName"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CreateDate"), true, false);

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The filter values go to the edit form, so a new or edited comment belongs to the
            // same form, table and field as this list.
            frmDataEditDetail = new FrmSys_Comments_EditDetail(GARRERIAMain, this, isnew, false, id, Condition, nameForm, keyTable, fieldName);
        }

        public override void DeleteRecord()
        {
            // A negative handle means no data row is focused, so nothing is deleted.
            if (grid.ViewGrid.FocusedRowHandle < 0)
                return;

            // Comments whose Status equals Comment_Status.Approval cannot be deleted. The
            // localized message falls back to the given Vietnamese text.
            if (grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["Status"].ToString() == Comment_Status.Approval)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_COMMENT_APPROVED", "Không thể xóa nội dung đã được duyệt!"));
                return;
            }
            base.DeleteRecord();
        }

        public override void UpdateChangeRecord(DataRow row, bool ischanged)
        {
            // CreateDate is overwritten with "CreateName|day/month/year|hours:minutes:seconds"
            // built from StatusDate, giving the display key used for grouping. Convert.ToDateTime
            // throws if StatusDate holds text that cannot be read as a date.
            row["CreateDate"] = row["CreateName"].ToString() + "|" + Convert.ToDateTime(row["StatusDate"]).ToString("dd/MM/yyyy") + "|" + Convert.ToDateTime(row["StatusDate"]).ToString("HH:mm:ss");
            base.UpdateChangeRecord(row, ischanged);

            IsResetData = true;
        }

        public override void UpdateDeletedRecord(object id)
        {
            base.UpdateDeletedRecord(id);
            IsResetData = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the sizes and positions of the base-form panels, the toolbar and the splitters, and
        /// the window title.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(784, 31);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(584, 399);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(784, 5);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 435);
            this.palBottom.Size = new System.Drawing.Size(784, 26);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(589, 31);
            this.palRight.Size = new System.Drawing.Size(195, 399);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(584, 31);
            this.splitRight.Size = new System.Drawing.Size(5, 399);
            // 
            // FrmSys_Comments_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Name = "FrmSys_Comments_List";
            this.Text = "Danh sách bình luận";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
