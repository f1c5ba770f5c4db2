/*
 * Edit form for one religion record, with a code box and a name box bound to the RELIGION_ID and
 * RELIGION_NAME columns of the business object's table. The parameterised constructor records
 * whether the record is new, which list opened it and its key. It then builds the controls, binds
 * them and applies input rules. Last, it either starts a new record or loads the existing one by
 * key. GetTypeDic maps a table name to the list and edit-detail form types.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    /// Lớp <b>FrmDm_Religion_EditDetail</b> dùng để khai báo/ Hotel
    /// </summary>
    public class FrmDm_Religion_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReligion_ID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReligion_Name;

        #region CONSTRUCTOR
        /// <summary>
        /// Khởi tạo: Không tham số
        /// </summary>
        public FrmDm_Religion_EditDetail()
        {
            // Designer path: this only creates the controls; it binds no data and loads no record.
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo: Tham số
        /// </summary>
        public FrmDm_Religion_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew is assigned before any setup call because the LoadLayout and UpdateInfo
            // overrides and the final branch all read it.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            // BinControls reads DataObject and uses the text boxes created in InitializeComponent,
            // so it has to run after InitializeComponent. SetControls then applies its input rules
            // to those same boxes.
            LayoutItems(); BinControls();
            SetControls();
            // A new entry starts through NewRecord. An edit instead loads the row keyed by id into
            // DataObject, and the bindings show that row.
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
            // The data member is the table name plus the column; a table named DM_RELIGION gives
            // "DM_RELIGION.RELIGION_ID".
            txtReligion_ID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RELIGION_ID");
            txtReligion_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".RELIGION_NAME");

        }
        /// <summary>
        /// Hàm nạp đối tượng kinh doanh
        /// </summary>
        public override void LoadData()
        {
            // The extra true argument is used only here; the list forms build Dm_Religion from
            // GARRERIAMain alone.
            DataObject = new Dm_Religion(GARRERIAMain,true);
        }
        /// <summary>
        /// Hàm thiết lập các thuộc tính text box sang true vơi những trường là khóa hay bắt buộc nhập
        /// </summary>
        public override void SetControls()
        {
            #region PAGE 1

            // thiết lập điều kiện nhập cho cá text box
            txtReligion_ID.SetCase(true);
            // The input length comes from RELIGION_ID's field info rather than from a fixed
            // number.
            txtReligion_ID.SetTextLength(DataObject.GetFieldInfo("RELIGION_ID"));
            txtReligion_ID.Set(GARRERIAMain, DataObject.DataTable, DataObject.TableName);
            txtReligion_Name.SetTextLength(DataObject.GetFieldInfo("RELIGION_NAME"));
            FocusControl = txtReligion_ID;
            #endregion
        }
        /// <summary>
        /// Thiết lập nút lưu lên - lưu đóng, lưu mới
        /// </summary>
        /// <param name="ftsmain"> GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is offered only while creating a record; editing an existing one hides
            // it.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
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
            base.UpdateInfo();

            // The code box is disabled when editing an existing record, so its key can't be
            // retyped, and enabled for a new one.
            if (!FlagNew)
            {
                txtReligion_ID.Enabled = false;
            }
            else
            {
                txtReligion_ID.Enabled = true;
            }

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
            // Both form-type lookups delegate to GetTypeDic, keyed by table name.
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Hàm trả về lớp con edit detail bên Server
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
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
            this.txtReligion_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtReligion_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(247, 26);
            this.palMain.Controls.Add(this.txtReligion_ID);
            this.palMain.Controls.Add(this.txtReligion_Name);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(247, 60);
            this.txtReligion_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtReligion_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReligion_ID.HelpText = "";
            this.txtReligion_ID.LabelText = "Mã tôn giáo";
            this.txtReligion_ID.Location = new System.Drawing.Point(6, 6);
            this.txtReligion_ID.Name = "txtReligion_ID";
            this.txtReligion_ID.Size = new System.Drawing.Size(165, 20);
            this.txtReligion_ID.TabIndex = 0;
            this.txtReligion_ID.Text = "Mã tôn giáo";
            this.txtReligion_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtReligion_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReligion_Name.HelpText = "";
            this.txtReligion_Name.LabelText = "Tên tôn giáo";
            this.txtReligion_Name.Location = new System.Drawing.Point(6, 32);
            this.txtReligion_Name.Name = "txtReligion_Name";
            this.txtReligion_Name.Size = new System.Drawing.Size(232, 20);
            this.txtReligion_Name.TabIndex = 1;
            this.txtReligion_Name.Text = "Tên tôn giáo";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 86);
            this.Name = "FrmDm_Religion_EditDetail";
            this.Text = "Danh mục tôn giáo";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
