/*
 * Grid-based editing list for the religion table, showing the code and name columns of a
 * Dm_Religion object. The constructor turns off the footer text, then configures the grid and
 * loads the layout.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp <b>FrmDm_Religion_EditList</b> dùng để định nghĩa bảng Dm_Religion / Hotel System
    /// </summary>
    public class FrmDm_Religion_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        #region CONSTRUCTOR
        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Religion_EditList()
        {
            // Designer path: this builds the form without a GARRERIAMain.
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Religion_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            this.ShowTextFooter = false;
            ConfigGrid();
            LoadLayout(); 
        }
        #endregion
        #region PROCEDURE
        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            // This is built from GARRERIAMain alone, without the true flag that the detail form
            // passes.
            DataObject = new Dm_Religion(GARRERIAMain);
        }
        /// <summary>
        /// Hàm binding dataset cho frm list
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The flag is true for the key column RELIGION_ID and false for RELIGION_NAME.
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_ID"),true );
			grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_NAME"),false );

            // Binding runs only after both columns are defined.
            grid.BindData();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            this.groupGrid.Size = new System.Drawing.Size(752, 334);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmDm_Religion_EditList";
            this.Text = "Danh mục tôn giáo";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
