/*
 * Edit form for one meal-time configuration row. The constructor stores the new-or-edit mode, the
 * parent list and the row id, then builds the controls, binds them to the Dm_Meal_Time_Config data
 * object's table, applies hour-minute masks and fills the meal lookup. A new record starts from
 * NewRecord, while an existing one is loaded by id into the same DataSet so that the bound
 * controls show it through data binding. FlagNew also decides whether the Save-and-New button
 * appears and whether the RowGuid box can be edited.
 */
namespace GARRERIA.HRMUI.Ofm
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using GARRERIA.HRMBusiness.OfficeManagement;
    using GARRERIA.HRMUI.Systems;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Inherits the toolbar, palMain and the data-object plumbing from FrmDataEditDetail; this
    /// class supplies the bindings, the lookup source and the rules for each mode.
    /// </summary>
    public class FrmDm_Meal_Time_Config_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// Holds designer components that Dispose releases; it is null when none were created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIADateCom dtStart;
        private GARRERIATextCom txtRowGuid;
        private GARRERIAComboCom cboMeal_Time_Id;
        private GARRERIACheckCom chkIsBusinessTrip;
        private System.Windows.Forms.Panel panel9;
        private GARRERIACheckCom chkIs_Pregnant;
        private GARRERIAComboCom cboEmployee_Id;
        private GARRERIATextCom txtCreated_By;
        private GARRERIADateCom dtCreated_Date;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private GARRERIADateCom dtComeLateTime;
        private GARRERIADateCom dtFinish;
        private GARRERIACheckCom chkIsFixed;
        private GARRERIAComboCom cboLocation_Id;
        private GARRERIATextCom txtReason;
        private GARRERIACheckCom chkActive;
        private GARRERIATextCom txtModified_By;
        private GARRERIANumericCom numMeal_Time;
        /// <summary>
        /// Parameterless constructor so the designer can build the form; it sets up no data object,
        /// bindings or mode.
        /// </summary>
        public FrmDm_Meal_Time_Config_EditDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo 
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain Program</param>
        /// <param name="isnew">True - khởi tạo mới; false - hiển thị chi tiết</param>
        /// <param name="frm">FrmParent</param>
        public FrmDm_Meal_Time_Config_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
        : base(ftsmain, SaveandClose, condition)
        {
            // Mode, parent and id are stored before any setup call because the LoadLayout and
            // UpdateInfo overrides read FlagNew.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // The bindings need DataObject.DataSet to exist already; each binding path is
            // TableName plus a column name.
            BinControls();
            ShortTime();
            // The lookup source is set after binding so the combo can resolve the bound id to a
            // display name.
            SetControls();
            if (this.FlagNew)
                NewRecord();
            else
            {
                // Filling the already-bound DataSet by id updates every bound control without
                // rebinding.
                this.DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// Khai báo Bind tới các control
        /// </summary>
        public override void BinControls()
        {
            // Each control is bound by column, not by its name. The combo labeled Địa điểm carries
            // Meal_Time_Id, dtFinish carries Start_Time and dtComeLateTime carries End_Time.
            // txtModified_By carries RowGuid, chkIsFixed carries Active and chkActive carries
            // IsFixed.
            this.cboLocation_Id.ComboBox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".Meal_Time_Id");

            this.dtFinish.DateTime.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".Start_Time");

            this.dtComeLateTime.DateTime.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".End_Time");

            this.txtReason.Textbox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".Note");

            this.txtModified_By.Textbox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".RowGuid");

            this.chkIsFixed.CheckBox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".Active");

            this.chkActive.CheckBox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".IsFixed");

            this.numMeal_Time.NumericTextBox.DataBindings.Add("EditValue",
                     this.DataObject.DataSet,
                     this.DataObject.TableName + ".Meal_Time");
        }

        /// <summary>
        /// xử lý đưa giá trị mask short time
        /// </summary>
        public void ShortTime()
        {
            // Because the mask is also used as the display format, the start and end fields show
            // and edit only hours and minutes, for example 11:30.
            dtFinish.DateTime.Properties.Mask.EditMask = "HH:mm";
            dtFinish.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            dtComeLateTime.DateTime.Properties.Mask.EditMask = "HH:mm";
            dtComeLateTime.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
        }
        /// <summary>
        /// Load dataset
        /// </summary>
        public override void LoadData()
        {
            // Creates the business object whose DataSet and TableName the bindings and the lookup
            // use; the false argument is passed through unchanged.
            this.DataObject = new Dm_Meal_Time_Config(this.GARRERIAMain, false);
        }

        /// <summary>
        /// Khởi tạo thông tin về các control, các nguồn dữ liệu cho các control
        /// </summary>
        public override void SetControls()
        {
            // Fills the combo from Dm_Meal_Time, showing Meal_TimeName and writing Meal_Time_Id
            // into the bound column.
            cboLocation_Id.Set(this.GARRERIAMain, "Dm_Meal_Time", this.DataObject.DataSet, "Meal_TimeName", "Meal_Time_Id", ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Hiển thị layout cho form
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-New is offered only in new mode; when an existing row is being edited, the
            // button is hidden.
            if (FlagNew == true)
                this.toolbar.SaveNewVisible = BarItemVisibility.Always;
            else
                this.toolbar.SaveNewVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Cập nhật trạng thái các control theo chế độ thêm mới hoặc sửa
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The RowGuid-bound box can be typed in only while a row is being created; for an
            // existing row it is disabled.
            if (!FlagNew)
            {
                this.txtModified_By.Enabled = false;
                return;
            }
            else
            {
                this.txtModified_By.Enabled = true;
            }

        }
        /// <summary>
        /// Maps a table name to its list form type through the shared lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its HRM edit-detail form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // Base disposal runs last, so the inherited controls are released after this form's
            // own components.
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtRowGuid = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboMeal_Time_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkIsBusinessTrip = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkIs_Pregnant = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboEmployee_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtCreated_By = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtCreated_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtModified_By = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.dtComeLateTime = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtFinish = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.chkIsFixed = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboLocation_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtReason = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numMeal_Time = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(933, 51);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.numMeal_Time);
            this.palMain.Controls.Add(this.panel2);
            this.palMain.Size = new System.Drawing.Size(933, 384);
            // 
            // dtStart
            // 
            this.dtStart.BackColor = System.Drawing.Color.Transparent;
            this.dtStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtStart.HelpText = "";
            this.dtStart.IsChanged = false;
            this.dtStart.LabelLength = 150;
            this.dtStart.LabelText = "Ngày ";
            this.dtStart.Location = new System.Drawing.Point(81, 22);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(250, 26);
            this.dtStart.TabIndex = 78;
            this.dtStart.Text = "Ngày ";
            // 
            // txtRowGuid
            // 
            this.txtRowGuid.BackColor = System.Drawing.Color.Transparent;
            this.txtRowGuid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRowGuid.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtRowGuid.HelpText = "";
            this.txtRowGuid.LabelLength = 150;
            this.txtRowGuid.LabelText = "ID";
            this.txtRowGuid.Location = new System.Drawing.Point(81, 81);
            this.txtRowGuid.Name = "txtRowGuid";
            this.txtRowGuid.Size = new System.Drawing.Size(250, 26);
            this.txtRowGuid.TabIndex = 21;
            this.txtRowGuid.Text = "ID";
            // 
            // cboMeal_Time_Id
            // 
            this.cboMeal_Time_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboMeal_Time_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboMeal_Time_Id.HelpText = "";
            this.cboMeal_Time_Id.IsChanged = false;
            this.cboMeal_Time_Id.LabelLength = 150;
            this.cboMeal_Time_Id.LabelText = "Bữa ăn";
            this.cboMeal_Time_Id.Location = new System.Drawing.Point(81, 52);
            this.cboMeal_Time_Id.Name = "cboMeal_Time_Id";
            this.cboMeal_Time_Id.Size = new System.Drawing.Size(250, 26);
            this.cboMeal_Time_Id.TabIndex = 20;
            this.cboMeal_Time_Id.Text = "Bữa ăn";
            // 
            // chkIsBusinessTrip
            // 
            this.chkIsBusinessTrip.BackColor = System.Drawing.Color.Transparent;
            this.chkIsBusinessTrip.HelpText = "";
            this.chkIsBusinessTrip.LabelLenght = 150;
            this.chkIsBusinessTrip.LabelText = "Cố định";
            this.chkIsBusinessTrip.Location = new System.Drawing.Point(81, 52);
            this.chkIsBusinessTrip.Name = "chkIsBusinessTrip";
            this.chkIsBusinessTrip.Size = new System.Drawing.Size(250, 26);
            this.chkIsBusinessTrip.TabIndex = 31;
            this.chkIsBusinessTrip.Text = "Cố định";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.chkIs_Pregnant);
            this.panel9.Controls.Add(this.cboEmployee_Id);
            this.panel9.Controls.Add(this.txtCreated_By);
            this.panel9.Controls.Add(this.dtCreated_Date);
            this.panel9.Location = new System.Drawing.Point(334, 12);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(337, 171);
            this.panel9.TabIndex = 27;
            // 
            // chkIs_Pregnant
            // 
            this.chkIs_Pregnant.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Pregnant.HelpText = "";
            this.chkIs_Pregnant.LabelLenght = 150;
            this.chkIs_Pregnant.LabelText = "Cố định";
            this.chkIs_Pregnant.Location = new System.Drawing.Point(81, 138);
            this.chkIs_Pregnant.Name = "chkIs_Pregnant";
            this.chkIs_Pregnant.Size = new System.Drawing.Size(250, 26);
            this.chkIs_Pregnant.TabIndex = 28;
            this.chkIs_Pregnant.Text = "Cố định";
            // 
            // cboEmployee_Id
            // 
            this.cboEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboEmployee_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEmployee_Id.HelpText = "";
            this.cboEmployee_Id.IsChanged = false;
            this.cboEmployee_Id.LabelLength = 150;
            this.cboEmployee_Id.LabelText = "Bữa ăn";
            this.cboEmployee_Id.Location = new System.Drawing.Point(81, 80);
            this.cboEmployee_Id.Name = "cboEmployee_Id";
            this.cboEmployee_Id.Size = new System.Drawing.Size(250, 26);
            this.cboEmployee_Id.TabIndex = 22;
            this.cboEmployee_Id.Text = "Bữa ăn";
            // 
            // txtCreated_By
            // 
            this.txtCreated_By.BackColor = System.Drawing.Color.Transparent;
            this.txtCreated_By.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreated_By.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreated_By.HelpText = "";
            this.txtCreated_By.LabelLength = 150;
            this.txtCreated_By.LabelText = "ID";
            this.txtCreated_By.Location = new System.Drawing.Point(81, 51);
            this.txtCreated_By.Name = "txtCreated_By";
            this.txtCreated_By.Size = new System.Drawing.Size(250, 26);
            this.txtCreated_By.TabIndex = 24;
            this.txtCreated_By.Text = "ID";
            // 
            // dtCreated_Date
            // 
            this.dtCreated_Date.BackColor = System.Drawing.Color.Transparent;
            this.dtCreated_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtCreated_Date.HelpText = "";
            this.dtCreated_Date.IsChanged = false;
            this.dtCreated_Date.LabelLength = 150;
            this.dtCreated_Date.LabelText = "Ngày ";
            this.dtCreated_Date.Location = new System.Drawing.Point(81, 22);
            this.dtCreated_Date.Name = "dtCreated_Date";
            this.dtCreated_Date.Size = new System.Drawing.Size(250, 26);
            this.dtCreated_Date.TabIndex = 23;
            this.dtCreated_Date.Text = "Ngày ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.chkIsBusinessTrip);
            this.panel3.Controls.Add(this.cboMeal_Time_Id);
            this.panel3.Controls.Add(this.txtRowGuid);
            this.panel3.Controls.Add(this.dtStart);
            this.panel3.Location = new System.Drawing.Point(28, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(337, 171);
            this.panel3.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.chkActive);
            this.panel2.Controls.Add(this.txtModified_By);
            this.panel2.Controls.Add(this.dtComeLateTime);
            this.panel2.Controls.Add(this.dtFinish);
            this.panel2.Controls.Add(this.chkIsFixed);
            this.panel2.Controls.Add(this.cboLocation_Id);
            this.panel2.Controls.Add(this.txtReason);
            this.panel2.Location = new System.Drawing.Point(28, 189);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(643, 181);
            this.panel2.TabIndex = 26;
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 110;
            this.chkActive.LabelText = "Hiệu lực";
            this.chkActive.Location = new System.Drawing.Point(384, 145);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(250, 26);
            this.chkActive.TabIndex = 32;
            this.chkActive.Text = "Hiệu lực";
            // 
            // txtModified_By
            // 
            this.txtModified_By.BackColor = System.Drawing.Color.Transparent;
            this.txtModified_By.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtModified_By.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtModified_By.HelpText = "";
            this.txtModified_By.LabelLength = 120;
            this.txtModified_By.LabelText = "Tạo bởi";
            this.txtModified_By.Location = new System.Drawing.Point(77, 111);
            this.txtModified_By.Name = "txtModified_By";
            this.txtModified_By.Size = new System.Drawing.Size(250, 26);
            this.txtModified_By.TabIndex = 30;
            this.txtModified_By.Text = "Tạo bởi";
            // 
            // dtComeLateTime
            // 
            this.dtComeLateTime.BackColor = System.Drawing.Color.Transparent;
            this.dtComeLateTime.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtComeLateTime.HelpText = "";
            this.dtComeLateTime.IsChanged = false;
            this.dtComeLateTime.LabelLength = 120;
            this.dtComeLateTime.LabelText = "Giờ kết thúc";
            this.dtComeLateTime.Location = new System.Drawing.Point(384, 81);
            this.dtComeLateTime.Name = "dtComeLateTime";
            this.dtComeLateTime.Size = new System.Drawing.Size(250, 26);
            this.dtComeLateTime.TabIndex = 27;
            this.dtComeLateTime.Text = "Giờ kết thúc";
            // 
            // dtFinish
            // 
            this.dtFinish.BackColor = System.Drawing.Color.Transparent;
            this.dtFinish.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtFinish.HelpText = "";
            this.dtFinish.IsChanged = false;
            this.dtFinish.LabelLength = 120;
            this.dtFinish.LabelText = "Giờ bắt đầu";
            this.dtFinish.Location = new System.Drawing.Point(384, 47);
            this.dtFinish.Name = "dtFinish";
            this.dtFinish.Size = new System.Drawing.Size(250, 26);
            this.dtFinish.TabIndex = 26;
            this.dtFinish.Text = "Giờ bắt đầu";
            // 
            // chkIsFixed
            // 
            this.chkIsFixed.BackColor = System.Drawing.Color.Transparent;
            this.chkIsFixed.HelpText = "";
            this.chkIsFixed.LabelLenght = 110;
            this.chkIsFixed.LabelText = "Cố định";
            this.chkIsFixed.Location = new System.Drawing.Point(77, 146);
            this.chkIsFixed.Name = "chkIsFixed";
            this.chkIsFixed.Size = new System.Drawing.Size(250, 26);
            this.chkIsFixed.TabIndex = 31;
            this.chkIsFixed.Text = "Cố định";
            // 
            // cboLocation_Id
            // 
            this.cboLocation_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboLocation_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboLocation_Id.HelpText = "";
            this.cboLocation_Id.IsChanged = false;
            this.cboLocation_Id.LabelLength = 120;
            this.cboLocation_Id.LabelText = "Địa điểm";
            this.cboLocation_Id.Location = new System.Drawing.Point(77, 47);
            this.cboLocation_Id.Name = "cboLocation_Id";
            this.cboLocation_Id.Size = new System.Drawing.Size(250, 26);
            this.cboLocation_Id.TabIndex = 23;
            this.cboLocation_Id.Text = "Địa điểm";
            // 
            // txtReason
            // 
            this.txtReason.BackColor = System.Drawing.Color.Transparent;
            this.txtReason.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReason.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtReason.HelpText = "";
            this.txtReason.LabelLength = 120;
            this.txtReason.LabelText = "Lý do ";
            this.txtReason.Location = new System.Drawing.Point(77, 17);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(250, 26);
            this.txtReason.TabIndex = 24;
            this.txtReason.Text = "Lý do ";
            // 
            // numMeal_Time
            // 
            this.numMeal_Time.BackColor = System.Drawing.Color.Transparent;
            this.numMeal_Time.HelpText = "";
            this.numMeal_Time.IsChanged = false;
            this.numMeal_Time.LabelLength = 158;
            this.numMeal_Time.LabelText = "Số bữa";
            this.numMeal_Time.Location = new System.Drawing.Point(413, 370);
            this.numMeal_Time.Margin = new System.Windows.Forms.Padding(4);
            this.numMeal_Time.Max = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.numMeal_Time.Min = new decimal(new int[] { int.MinValue, 0, 0, -2147483648 });
            this.numMeal_Time.Name = "numMeal_Time";
            this.numMeal_Time.Size = new System.Drawing.Size(158, 28);
            this.numMeal_Time.TabIndex = 32;
            this.numMeal_Time.Text = "Số bữa";
            // 
            // FrmDm_Meal_Time_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 416);
            this.Controls.Add(this.panel3);
            this.Name = "FrmDm_Meal_Time_Config_EditDetail";
            this.Text = "FrmDm_Meal_Time_Config_EditDetail";
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
