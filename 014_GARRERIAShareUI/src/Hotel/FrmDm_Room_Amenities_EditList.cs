using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;
using System;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp <b>FrmDm_Room_Amenities_EditList</b> dùng để định nghĩa bảng Dm_Room_Amenities / Hotel System
    /// </summary>
    public class FrmDm_Room_Amenities_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        #region CONSTRUCTOR
        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Room_Amenities_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Room_Amenities_EditList(GARRERIAMain ftsmain)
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
        /// Hàm binding dataset cho frm list
        /// </summary>
        public override void BindGrid()
        {
            // DataObject.DataSet must also hold the DM_ROOM and DM_AMENITIES tables, which feed
            // the lookup columns. Tables[...] gives null when one of them is absent.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // PR_KEY is passed false here but true in FrmDm_Room_Amenities_List. The remaining
            // columns match that list.
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"),false );
			// Here the name column is passed before the id column, the reverse of the order in the
			// detail form's combo Set call.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly,false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("AMENITIES_ID"), DataObject.DataSet.Tables["DM_AMENITIES"], "AMENITIES_NAME", "AMENITIES_ID", ComboComType.NameOnly,true);
			grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"),0 );
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"),false );

            grid.BindData();
        }
        #endregion
        #region FUNCTION
        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Room_Amenities(GARRERIAMain);
        }
        /// <summary>
        /// Hàm trả về lớp con edit list bên Server
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Hàm trả về lớp cha edit detail bên Server
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Hàm setting rule textfooter
        /// </summary>
        public override void SetTextFooter()
        {
			 string colname = grid.CurrentColumnName.ToUpper();
			 // CurrentCellValue must not be null, since ToString is called on it directly.
			 // Whatever the cell holds, the footer is set to an empty string.
			 string cellValue = grid.CurrentCellValue.ToString();
			string textfooter = string.Empty;
			grid.SetTextFooter(textfooter);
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

        /// <summary>
        /// Dispose releases the components container created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Room_Amenities_EditList";
            this.Name = "FrmDm_Room_Amenities_EditList";
        }
    }
}
