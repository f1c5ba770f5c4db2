/*
 * Edit form for one room-amenity record. It holds a room combo, an amenity combo, an active check
 * box and a quantity box, bound to the ROOM_ID, AMENITIES_ID, ACTIVE and QUANTITY columns of the
 * Dm_Room_Amenities table. Both combos fill their choices from the DM_ROOM and DM_AMENITIES tables
 * in the same DataSet. The parameterised constructor records the flags, builds controls, loads the
 * layout, binds, applies input rules, then starts a new record or loads one by key.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp <b>FrmDm_Room_Amenities_EditDetail</b> dùng để khai báo/ Hotel
    /// </summary>
    public class FrmDm_Room_Amenities_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIACheckCom chkActive;
        private GARRERIAComboCom cboAmenitiesId;
        private GARRERIAComboCom cboRoomId;
        private GARRERIANumericCom numQuantity;

        #region CONSTRUCTOR
        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Room_Amenities_EditDetail()
        {
            // Designer path: this only creates the four controls.
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Room_Amenities_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // This is set first because the LoadLayout override and the closing branch both read
            // FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            // LayoutItems, BinControls and SetControls all use controls made in
            // InitializeComponent, so they must follow it.
            LayoutItems(); BinControls();
            SetControls();
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }
        #endregion
        #region PROCEDURE
        /// <summary>
        /// Hàm binding form và dataset
        /// </summary>
        public override void BinControls()
        {
            // Each data member is TableName plus a column, and the four controls map one to one
            // onto AMENITIES_ID, ROOM_ID, ACTIVE and QUANTITY.
            cboAmenitiesId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".AMENITIES_ID");
            cboRoomId.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ROOM_ID");
            chkActive.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ACTIVE");
            numQuantity.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".QUANTITY");

        }
        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            // The true argument matches the other detail forms; the list forms omit it.
            DataObject = new Dm_Room_Amenities(GARRERIAMain,true);
        }
        /// <summary>
        /// Hàm Layout
        /// </summary>
        public override void LayoutItems()
        {
            // The flow layout uses a 6-pixel margin on every side and a 6-pixel gap between items,
            // leading-aligned over panelmain.
            FlowLayout flowlayout = new FlowLayout();
            flowlayout.ContainerControl = panelmain;
            flowlayout.TopMargin = 6;
            flowlayout.BottomMargin = 6;
            flowlayout.HorzNearMargin = 6;
            flowlayout.HorzFarMargin = 6;
            flowlayout.VGap = 6;
            flowlayout.HGap = 6;
            flowlayout.AutoLayout = true;
            flowlayout.Alignment = FlowAlignment.Leading;
        }
        /// <summary>
        /// Hàm thiết lập các thuộc tính text box sang true vơi những trường là khóa hay bắt buộc nhập
        /// </summary>
        public override void SetControls()
        {
                #region PAGE 1

               // thiết lập điều kiện nhập cho cá text box
                cboRoomId.Set(GARRERIAMain, "DM_ROOM", DataObject.DataSet, "ROOM_ID",
                            "ROOM_NAME", Base.Controls.ComboComType.NameOnly, false);
                // Both combos take their choices from tables inside DataObject.DataSet, keyed by
                // the ID column and shown by name. The final flag is false for rooms and true for
                // amenities.
                cboAmenitiesId.Set(GARRERIAMain, "DM_AMENITIES", DataObject.DataSet, "AMENITIES_ID",
                            "AMENITIES_NAME", Base.Controls.ComboComType.NameOnly, true);
                // Quantity is shown with zero decimal places.
                numQuantity.SetDecimalPlace(0);
                // The room combo receives the first focus.
                FocusControl = cboRoomId;
                #endregion
        }
        /// <summary>
        /// Thiết lập nút lưu lên - lưu đóng, lưu mới
        /// </summary>
        /// <param name="ftsmain"> GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New records show the save-and-close button, while existing ones hide save-and-new.
            // Each branch sets a different button, so the other one keeps its base setting.
            if (FlagNew)
            {
                 toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                 toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }
        /// <summary>
        /// Hàm cập nhật dữ liệu trước khi lưu xuống CSDL
        /// </summary>
        public override void UpdateInfo()
        {
            // There is no extra step beyond the base update.
            base.UpdateInfo();

        }
        #endregion
        #region FUNCTION
        /// <summary>
        /// Hàm trả về lớp cha edit detail bên Server
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Form types come from Common.GetTypeDic, keyed by table name.
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Hàm trả về lớp con edit detail bên Server
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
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
            this.cboRoomId = new GARRERIAComboCom();
            this.cboAmenitiesId = new GARRERIAComboCom();
            this.chkActive = new GARRERIACheckCom();
            this.numQuantity = new GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(245, 26);
            this.palMain.Controls.Add(this.cboAmenitiesId);
            this.palMain.Controls.Add(this.cboRoomId);
            this.palMain.Controls.Add(this.numQuantity);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(245, 86);
            this.cboRoomId.BackColor = System.Drawing.Color.Transparent;
            this.cboRoomId.HelpText = "";
            this.cboRoomId.LabelText = "Mã phòng :";
            this.cboRoomId.Location = new System.Drawing.Point(6, 6);
            this.cboRoomId.Name = "cboRoomId";
            this.cboRoomId.Size = new System.Drawing.Size(165, 20);
            this.cboRoomId.TabIndex = 0;
            this.cboRoomId.Text = "Mã phòng :";
            this.cboAmenitiesId.BackColor = System.Drawing.Color.Transparent;
            this.cboAmenitiesId.HelpText = "";
            this.cboAmenitiesId.LabelText = "Amenities Id :";
            this.cboAmenitiesId.Location = new System.Drawing.Point(6, 32);
            this.cboAmenitiesId.Name = "cboAmenitiesId";
            this.cboAmenitiesId.Size = new System.Drawing.Size(232, 20);
            this.cboAmenitiesId.TabIndex = 2;
            this.cboAmenitiesId.Text = "Amenities Id :";
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 45;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(176, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(65, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            this.numQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numQuantity.HelpText = "";
            this.numQuantity.IsChanged = false;
            this.numQuantity.LabelText = "Quantity:";
            this.numQuantity.Location = new System.Drawing.Point(6, 58);
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(137, 20);
            this.numQuantity.TabIndex = 3;
            this.numQuantity.Text = "Quantity:";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(245, 112);
            this.Name = "FrmDm_Room_Amenities_EditDetail";
            this.Text = "FrmDm_Room_Amenities_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
