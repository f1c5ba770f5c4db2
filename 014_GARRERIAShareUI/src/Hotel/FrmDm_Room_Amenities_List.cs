/*
 * Lookup and browse list for the DM_ROOM_AMENITIES table. Its grid shows the key, room, amenity,
 * quantity, active flag and user. One constructor opens the list directly; the other takes a
 * caller's DataSet, table, condition, value and empty-allowed flag for lookups. Both run the same
 * setup order. In SELECT mode the business object wraps the form's DataSet. Opening a row builds a
 * FrmDm_Room_Amenities_EditDetail with this list as parent.
 */
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp frmDm_Room_Amenities_List / Hotel
    /// </summary>
    public class FrmDm_Room_Amenities_List : FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        #region CONSTRUCTOR

        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Room_Amenities_List()
        {
            // Designer path: this sets the title and name only.
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Room_Amenities_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROOM_AMENITIES")
        {
            InitializeComponent();
            // Columns are defined first, and ConfigGrid, ConfigAction and LoadLayout then build on
            // them.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Hàm khởi tạo : OverLoad
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="ds">Dataset</param>
        /// <param name="condition">Điều kiện look up</param>
        /// <param name="val">Giá trị</param>
        /// <param name="alowempty">Cho phép rỗng</param>
        public FrmDm_Room_Amenities_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
              : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            // The lookup constructor passes its arguments straight to the base, then repeats the
            // direct constructor's setup steps.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
          
        }
        #endregion

        #region PRIVATE_PROCEDURE

        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            // SELECT mode passes only the form's DataSet, with no table name, unlike the religion
            // list. Other modes create a standalone Dm_Room_Amenities.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Room_Amenities(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Room_Amenities(GARRERIAMain);
            }
        }
        /// <summary>
        /// Hàm binding dataset cho frm list
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Among the text columns, PR_KEY takes true and USER_ID takes false.
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), true);
            // DataSet.Tables returns null for a missing name, so DM_ROOM and DM_AMENITIES must
            // already be in this DataSet. The combos show ROOM_NAME and AMENITIES_NAME in place of
            // the stored IDs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("AMENITIES_ID"), DataObject.DataSet.Tables["DM_AMENITIES"], "AMENITIES_NAME", "AMENITIES_ID", ComboComType.NameOnly, true);
            // Zero decimals here matches the detail form's quantity box.
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.BindData();

        }
        /// <summary>
        /// Hàm get form Editdetail
        /// </summary>
        /// <param name="isnew">Nhập mới</param>
        /// <param name="id">Khóa</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // A new detail form is created on each call, with this list as parent, save-and-close
            // set and Condition passed through.
            frmDataEditDetail = new FrmDm_Room_Amenities_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);

        }

        /// <summary>
        /// Hàm trả về lớp con frm dic server
        /// </summary>
        /// <param name="tablename">tablename</param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            // The edit-list form type comes from Common.GetTypeDic, keyed by table name.
            return Common.GetTypeDic.GetTypeEditList(tablename);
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Room_Amenities_List";
            this.Name = "FrmDm_Room_Amenities_List";
        }
    }
}
