/*
 * A detail form for creating or editing one record held by a Dm_Party_Cell data object, scoped to
 * a party_id that is written into its Party_Cell_Type. The constructor records the mode, id and
 * parent list, then applies the layout, data bindings and control setup before starting a new
 * record or loading the existing one by id. Whether the record is new (FlagNew) decides the
 * save-and-new button's visibility and whether txtTen can be edited. Dictionary form types are
 * resolved by table name through shared lookups.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraBars;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Party_Cell_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Typed view of DataObject, assigned in LoadData so that party-specific properties can be
        /// set without casting.
        /// </summary>
        private Dm_Party_Cell Dm_Party_Celld;
        private string Strparty_id;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNguoiThaoTac;
        private GARRERIA.Base.Controls.GARRERIADateCom dteNgayThaoTac;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboChucDanhID;
        private GARRERIA.Base.Controls.GARRERIATextCom txtVietTat;
        private GARRERIA.Base.Controls.GARRERIATextCom txtTen;
        private GARRERIA.Base.Controls.GARRERIATextCom txtUyVien;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkThuocChucVu;
        private GARRERIA.Base.Controls.GARRERIANumericCom nudMaCap;

        public FrmDm_Party_Cell_EditDetail()
        {
            InitializeComponent();
        }
        public FrmDm_Party_Cell_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition, string party_id)
            : base(ftsmain, SaveandClose, condition)
        {
            // Mode, parent list and id are stored before any setup, because LoadLayout and the
            // branch below read FlagNew and IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            // The party_id suffix gives each party a different form Name.
            Name += "_" + party_id;
            LoadLayout();
            LayoutItems();
            this.BinControls();
            this.SetControls();
            // Relies on LoadData having already assigned Dm_Party_Celld; otherwise this
            // dereferences null. This overwrites the value LoadData set from Strparty_id with the
            // party_id passed to the constructor.
            Dm_Party_Celld.Party_Cell_Type = party_id;
            // A new record starts blank; an edit loads the row whose key is IdValue.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void BinControls()
        {
            // Each control is bound to the table named TableName + "table" in the data object's
            // DataSet, so edits to the controls reach the current row.
            System.Windows.Forms.Binding txtTen_bd = txtTen.Textbox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding txtVietTat_bd = txtVietTat.Textbox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding cboChucDanhID_bd = cboChucDanhID.ComboBox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding dteNgayThaoTac_bd = dteNgayThaoTac.DateTime.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding txtNguoiThaoTac_bd = txtNguoiThaoTac.Textbox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding txtUyVien_bd = txtUyVien.Textbox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding chkThuocChucVu_bd = chkThuocChucVu.CheckBox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");
            System.Windows.Forms.Binding nudMaCap_bd = nudMaCap.NumericTextBox.DataBindings.Add("ma_cap_uy", DataObject.DataSet, DataObject.TableName + "table");

        }
        public override void LoadData()
        {
            // Creates the data object and keeps a typed reference to it in Dm_Party_Celld.
            DataObject = new Dm_Party_Cell(GARRERIAMain, true);
            Dm_Party_Celld = (Dm_Party_Cell)DataObject;
            Dm_Party_Celld.Party_Cell_Type = Strparty_id;

        }
        public override void SetControls()
        {
            // Fills the combo with the list returned by Hr_Politics_Status.GetPoliticsStatus.
            cboChucDanhID.Set(Hr_Politics_Status.GetPoliticsStatus(GARRERIAMain));
            txtTen.SetCase(true);


            // txtTen receives the initial focus.
            FocusControl = txtTen;
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                // Save-and-new is offered only while entering a new record.
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
        }
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (!FlagNew)
            {
                // txtTen is locked for existing records, so its value can only be entered when the
                // record is created.
                txtTen.Enabled = false;
            }
            else
            {
                txtTen.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the form type that lists a dictionary table, through the shared lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit form type for a dictionary table, through the HRM-specific lookup.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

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
            this.txtTen = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtVietTat = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboChucDanhID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dteNgayThaoTac = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtNguoiThaoTac = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUyVien = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkThuocChucVu = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.nudMaCap = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1024, 78);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.nudMaCap);
            this.palMain.Controls.Add(this.chkThuocChucVu);
            this.palMain.Controls.Add(this.txtUyVien);
            this.palMain.Controls.Add(this.txtNguoiThaoTac);
            this.palMain.Controls.Add(this.dteNgayThaoTac);
            this.palMain.Controls.Add(this.cboChucDanhID);
            this.palMain.Controls.Add(this.txtVietTat);
            this.palMain.Controls.Add(this.txtTen);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.palMain.Size = new System.Drawing.Size(757, 155);
            // 
            // txtTen
            // 
            this.txtTen.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTen.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTen.HelpText = "";
            this.txtTen.LabelLength = 80;
            this.txtTen.LabelText = "Tk: ";
            this.txtTen.Location = new System.Drawing.Point(27, 28);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(339, 23);
            this.txtTen.TabIndex = 482;
            this.txtTen.Text = "Tk: ";
            // 
            // txtVietTat
            // 
            this.txtVietTat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVietTat.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVietTat.HelpText = "";
            this.txtVietTat.LabelLength = 80;
            this.txtVietTat.LabelText = "Tên";
            this.txtVietTat.Location = new System.Drawing.Point(27, 58);
            this.txtVietTat.Name = "txtVietTat";
            this.txtVietTat.Size = new System.Drawing.Size(339, 23);
            this.txtVietTat.TabIndex = 483;
            this.txtVietTat.Text = "Tên";
            // 
            // cboChucDanhID
            // 
            this.cboChucDanhID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboChucDanhID.HelpText = "";
            this.cboChucDanhID.IsChanged = true;
            this.cboChucDanhID.LabelLength = 80;
            this.cboChucDanhID.LabelText = "Mã: ";
            this.cboChucDanhID.Location = new System.Drawing.Point(405, 28);
            this.cboChucDanhID.Name = "cboChucDanhID";
            this.cboChucDanhID.Size = new System.Drawing.Size(339, 23);
            this.cboChucDanhID.TabIndex = 484;
            this.cboChucDanhID.Text = "Mã: ";
            // 
            // dteNgayThaoTac
            // 
            this.dteNgayThaoTac.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteNgayThaoTac.HelpText = "";
            this.dteNgayThaoTac.IsChanged = true;
            this.dteNgayThaoTac.LabelLength = 80;
            this.dteNgayThaoTac.LabelText = "Viết t";
            this.dteNgayThaoTac.Location = new System.Drawing.Point(405, 88);
            this.dteNgayThaoTac.Name = "dteNgayThaoTac";
            this.dteNgayThaoTac.Size = new System.Drawing.Size(339, 23);
            this.dteNgayThaoTac.TabIndex = 485;
            this.dteNgayThaoTac.Text = "Viết t";
            // 
            // txtNguoiThaoTac
            // 
            this.txtNguoiThaoTac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNguoiThaoTac.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNguoiThaoTac.HelpText = "";
            this.txtNguoiThaoTac.LabelLength = 80;
            this.txtNguoiThaoTac.LabelText = "Viết tắt:";
            this.txtNguoiThaoTac.Location = new System.Drawing.Point(405, 118);
            this.txtNguoiThaoTac.Name = "txtNguoiThaoTac";
            this.txtNguoiThaoTac.Size = new System.Drawing.Size(339, 23);
            this.txtNguoiThaoTac.TabIndex = 486;
            this.txtNguoiThaoTac.Text = "Viết tắt:";
            // 
            // txtUyVien
            // 
            this.txtUyVien.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUyVien.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUyVien.HelpText = "";
            this.txtUyVien.LabelLength = 80;
            this.txtUyVien.LabelText = "Tên";
            this.txtUyVien.Location = new System.Drawing.Point(405, 58);
            this.txtUyVien.Name = "txtUyVien";
            this.txtUyVien.Size = new System.Drawing.Size(339, 23);
            this.txtUyVien.TabIndex = 487;
            this.txtUyVien.Text = "Tên";
            // 
            // chkThuocChucVu
            // 
            this.chkThuocChucVu.HelpText = "";
            this.chkThuocChucVu.LabelText = "Thuộc cấp ủy";
            this.chkThuocChucVu.Location = new System.Drawing.Point(23, 88);
            this.chkThuocChucVu.Name = "chkThuocChucVu";
            this.chkThuocChucVu.Size = new System.Drawing.Size(343, 23);
            this.chkThuocChucVu.TabIndex = 521;
            this.chkThuocChucVu.Text = "Thuộc cấp ủy";
            // 
            // nudMaCap
            // 
            this.nudMaCap.HelpText = "";
            this.nudMaCap.IsChanged = true;
            this.nudMaCap.LabelLength = 80;
            this.nudMaCap.LabelText = "Mã cấp ủy";
            this.nudMaCap.Location = new System.Drawing.Point(23, 118);
            this.nudMaCap.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudMaCap.Min = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            this.nudMaCap.Name = "nudMaCap";
            this.nudMaCap.Size = new System.Drawing.Size(343, 23);
            this.nudMaCap.TabIndex = 522;
            this.nudMaCap.Text = "Mã cấp ủy";
            // 
            // FrmDm_Party_Cell_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 166);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmDm_Party_Cell_EditDetail";
            this.Text = "Cập Nhật Thông Tin Cấp Ủy";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
