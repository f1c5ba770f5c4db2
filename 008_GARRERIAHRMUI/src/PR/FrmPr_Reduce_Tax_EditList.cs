/*
 * Shows Pr_Reduce_Tax records in an editable grid built on the FrmDataEditList base form. LoadData
 * creates the data object, and BindGrid then builds the grid's date, number and text columns from
 * that object's field info before binding the data, so BindGrid relies on DataObject already being
 * set. The dictionary form type lookups are passed on to ShareUI.Common.GetTypeDic.
 */
#region

using System;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.PR;

#endregion

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Reduce_Tax_EditList : FrmDataEditList
    {
        private Pr_Reduce_Tax _objTable;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only builds the designer controls; the GARRERIAMain overload below also hides the footer
        /// text, configures the grid and loads the saved layout.
        /// </summary>
        public FrmPr_Reduce_Tax_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Reduce_Tax_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName); //Tạo lưới, bắt buộc

            grid.SetDateColumn(DataObject.GetFieldInfo("from_date")); //Tạo cột ngày máy sẽ hỏi FormatString ngày nào
            grid.SetNumberColumn(DataObject.GetFieldInfo("reduce_amount"), 2); //Tạo cột số. param1: Field trả về từ lớp DBB tương ứng, param2: ko xuất hiện giá trị 0
            grid.SetNumberColumn(DataObject.GetFieldInfo("reduce_amount_day"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("description"), false, true); //Tạo cột kết thúc bằng dấu cách
            grid.SetTextColumn(DataObject.GetFieldInfo("is_use"), true, false); //Tạo cột kết thúc bằng dấu cách
            grid.SetTextColumn(DataObject.GetFieldInfo("yearly_epm"), false, true);
            grid.BindData(); //Bind vào mấy cái field hiển thị
        }

        public override void LoadData()
        {
            // Each call creates a new data object and replaces any earlier one; _objTable keeps a
            // typed reference to the same instance.
            DataObject = new Pr_Reduce_Tax(GARRERIAMain);
            _objTable=((Pr_Reduce_Tax)DataObject);
        }

        #region "Xử lý"

        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to its list form type; the edit-detail lookup below uses the same
            // helper.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region "Private"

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
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(8, 8);
            this.groupGrid.Size = new System.Drawing.Size(846, 358);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(861, 8);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Size = new System.Drawing.Size(861, 8);
            // 
            // FrmPr_Reduce_Tax_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 374);
            this.Name = "FrmPr_Reduce_Tax_EditList";
            this.Text = "FrmPr_Reduce_Tax_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
