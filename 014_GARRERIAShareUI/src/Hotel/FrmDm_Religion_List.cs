/*
 * Lookup and browse list for the DM_RELIGION table, showing code and name in a grid. In SELECT
 * mode the business object wraps the data the form already holds; in other modes it loads its own.
 * Opening a row builds a FrmDm_Religion_EditDetail with this list as parent. LayoutGrid fixes the
 * column order after the base layout runs.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp frmDm_Religion_List / Hotel
    /// </summary>
    public class FrmDm_Religion_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        #region CONSTRUCTOR

        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Religion_List()
        {
            // Designer path: this sets the size and title only, with no table bound.
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Religion_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_RELIGION")
        {
            InitializeComponent();

            // The columns are defined first, and ConfigGrid and LoadLayout then apply their
            // settings on top of them.
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region PRIVATE_PROCEDURE

        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            // SELECT mode reuses the DataSet and TableName held by the form instead of creating a
            // separate Dm_Religion.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Religion(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new Dm_Religion(GARRERIAMain);
            }
        }
        /// <summary>
        /// Hàm binding dataset cho frm list
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("RELIGION_NAME"), false);
            grid.BindData();

        }
        /// <summary>
        /// Hàm get form Editdetail
        /// </summary>
        /// <param name="isnew">Nhập mới</param>
        /// <param name="id">Khóa</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Each call replaces frmDataEditDetail with a new detail form whose parent is this
            // list. The true argument selects save-and-close, and Condition is passed through
            // unchanged.
            frmDataEditDetail = new FrmDm_Religion_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);

        }

        /// <summary>
        /// Hàm trả về lớp con frm dic server
        /// </summary>
        /// <param name="tablename">tablename</param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Hàm thiết lập layout cho grid
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // These are set after the base layout, which places the code column first and the name
            // second.
            this.grid.ViewGrid.Columns["RELIGION_ID"].VisibleIndex = 0;
			this.grid.ViewGrid.Columns["RELIGION_NAME"].VisibleIndex = 1;

        }
        /// <summary>
        /// Hàm khi chuẩn bị đóng form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // This adds nothing; it only hands off to the base closing logic.
            base.OnClosing(e);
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
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.SuspendLayout();
            this.palMain.Size = new System.Drawing.Size(519, 269);
            this.split.Size = new System.Drawing.Size(6, 269);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 395);
            this.Name = "FrmDm_Religion_List";
            this.Text = "Danh mục tôn giáo";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
