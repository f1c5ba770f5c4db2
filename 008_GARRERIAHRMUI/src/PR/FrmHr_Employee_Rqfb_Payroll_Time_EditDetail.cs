/*
 * Edit form for one Hr_Employee_Rqfb_Payroll_Time record. The full constructor builds the
 * controls, applies the toolbar layout, binds each control's EditValue to a column of the business
 * object's DataSet table and fills the feedback-type combo. It then either starts a new record or
 * loads an existing one by id. The data object created in LoadData is the shared state:
 * BinControls and both load paths go through its DataSet and TableName, so it has to exist before
 * binding starts. Sizes, positions, flags and texts come from IntConstants and StringTable lookups
 * rather than literals.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Detail editor built on FrmDataEditDetail; it overrides the base hooks for data creation,
    /// binding, control setup and layout, plus the lookups for dictionary form types.
    /// </summary>
    public class FrmHr_Employee_Rqfb_Payroll_Time_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Passed to Dispose; it is disposed only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private GARRERIA.Base.Controls.GARRERIAComboCom GARRERIAComboCom1;
        private GARRERIA.Base.Controls.GARRERIAComboCom GARRERIAComboCom6;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom2;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom5;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom12;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom7;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox138;
        private GARRERIA.Base.Controls.GARRERIADateCom GARRERIADateCom13;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox141;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox49;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox4;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox128;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox9;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox125;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox131;
        private GARRERIA.Base.Controls.GARRERIATextCom TextBox134;

        /// <summary>
        /// Builds the controls only: no data object is bound and no record is loaded.
        /// </summary>
        public FrmHr_Employee_Rqfb_Payroll_Time_EditDetail()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Rqfb_Payroll_Time_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before the setup steps run, because the
            // branch at the end of the constructor reads FlagNew and IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;

            InitializeComponent();

            LoadLayout();

            LayoutItems();

            // Bindings are added before the record is created or loaded, so the row's values reach
            // the controls through them.
            BinControls();

            SetControls();
            //Initial Data
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                // An existing record is fetched by the id passed in; for a new record the id is
                // not used.
                DataObject.LoadDataByID(IdValue);
            }
        }

        public override void LoadData()
        {
            // The second argument is true whenever the constant read is non-zero.
            this.DataObject = new GARRERIA.HRMBusiness.PR.Hr_Employee_Rqfb_Payroll_Time(this.GARRERIAMain, IntConstants.ReadInt(109004) != 0);
        }

        public override void BinControls()
        {

            // The binding path "TableName.Column" selects that column of the named table inside
            // DataObject.DataSet, so the text box shows and edits that column of the current row.
            Binding bindingCode = this.TextBox4.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "Hr_Employee_Rqfb_Payroll_Time_Code");

            Binding bindingName = this.TextBox9.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "Description");

            Binding bindingHr_Employee_ID = this.TextBox49.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "Hr_Employee_ID");

            Binding bindingT1 = this.TextBox125.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T1");

            Binding bindingT2 = this.TextBox128.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T2");

            Binding bindingT3 = this.TextBox131.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T3");

            Binding bindingT4 = this.TextBox134.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T4");

            Binding bindingT5 = this.TextBox138.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T5");

            Binding bindingT6 = this.TextBox141.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "T6");

            Binding bindingFeedback_Type_ID = this.GARRERIAComboCom1.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "Feedback_Type_ID");

            Binding bindingAdm_Location_ID = this.GARRERIAComboCom6.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "Adm_Location_ID");

            Binding bindingstart_Attendance = this.GARRERIADateCom2.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "start_Attendance");

            Binding bindingend_Attendance = this.GARRERIADateCom5.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "end_Attendance");

            Binding bindingstart_Overtime = this.GARRERIADateCom7.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "start_Overtime");

            Binding bindingend_Overtime = this.GARRERIADateCom12.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + "." + "end_Overtime");

            // Unlike the bindings above, the column part of this path comes from a string table
            // entry joined to TableName, not from a literal.
            Binding bindingGARRERIADateCom13 = this.GARRERIADateCom13.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, StringJoiner.Concat(this.DataObject.TableName, StringTable.Get(360175)));

        }

        public override void SetControls()
        {
            // Fills the feedback-type combo from the Feedback_Type table, using the
            // Feedback_Type_Code and Name columns. The combo type and the final flag are read from
            // constants.
            GARRERIAComboCom1.Set(this.GARRERIAMain, GARRERIA.HRMBusiness.PR.Feedback_Type.GetDataTable(this.GARRERIAMain), "Feedback_Type_Code", "Name", (GARRERIA.Base.Controls.ComboComType)IntConstants.ReadInt(109008), IntConstants.ReadInt(109012) != 0);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, so the three toolbar visibility values set next
            // override whatever it chose.
            base.LoadLayout(ftsmain);

            this.toolbar.DeleteVisible = (BarItemVisibility)IntConstants.ReadInt(109016);

            this.toolbar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(109020);

            this.toolbar.CopyVisible = (BarItemVisibility)IntConstants.ReadInt(109024);
        }
                
        public override System.Type GetFrmDicList(string tablename)
        {
            // Delegates the table-name-to-form-type lookup to GetTypeDic. The edit-detail variant
            // below does the same for detail forms.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // The base class's own resources are released by the call that follows, whether or not
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// palMain, the watcher and the form are put into init and suspended-layout state first and
        /// are resumed at the end. SynchronizingObject set to the form makes the watcher raise its
        /// events on the form's UI thread.
        /// </summary>
        private void InitializeComponent()
        {
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.GARRERIAComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.GARRERIAComboCom6 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.GARRERIADateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.GARRERIADateCom5 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.GARRERIADateCom7 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.GARRERIADateCom12 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.TextBox138 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.GARRERIADateCom13 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.TextBox141 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox49 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox128 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox9 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox125 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox131 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.TextBox134 = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();

            this.toolbar.Margin = new Padding(IntConstants.ReadInt(109028), IntConstants.ReadInt(109032), IntConstants.ReadInt(109036), IntConstants.ReadInt(109040));
            this.toolbar.Size = new Size(IntConstants.ReadInt(109044), IntConstants.ReadInt(109048));

            this.palMain.Controls.Add(this.TextBox134);
            this.palMain.Controls.Add(this.TextBox131);
            this.palMain.Controls.Add(this.TextBox125);
            this.palMain.Controls.Add(this.TextBox9);
            this.palMain.Controls.Add(this.TextBox128);
            this.palMain.Controls.Add(this.TextBox49);
            this.palMain.Controls.Add(this.TextBox4);
            this.palMain.Controls.Add(this.TextBox141);
            this.palMain.Controls.Add(this.GARRERIADateCom13);
            this.palMain.Controls.Add(this.GARRERIADateCom2);
            this.palMain.Controls.Add(this.GARRERIAComboCom1);
            this.palMain.Controls.Add(this.TextBox138);
            this.palMain.Controls.Add(this.GARRERIADateCom12);
            this.palMain.Controls.Add(this.GARRERIADateCom7);
            this.palMain.Controls.Add(this.GARRERIADateCom5);
            this.palMain.Controls.Add(this.GARRERIAComboCom6);
            this.palMain.Margin = new Padding(IntConstants.ReadInt(109052), IntConstants.ReadInt(109056), IntConstants.ReadInt(109060), IntConstants.ReadInt(109064));
            this.palMain.Size = new Size(IntConstants.ReadInt(109068), IntConstants.ReadInt(109072));

            this.fileSystemWatcher1.EnableRaisingEvents = IntConstants.ReadInt(109076) != 0;
            this.fileSystemWatcher1.SynchronizingObject = this;

            this.GARRERIAComboCom1.AccessibleDescription = StringTable.Get(360192);
            this.GARRERIAComboCom1.Anchor = (AnchorStyles)IntConstants.ReadInt(109080);
            this.GARRERIAComboCom1.BackColor = Color.Transparent;
            this.GARRERIAComboCom1.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIAComboCom1.HelpText = "";
            this.GARRERIAComboCom1.IsChanged = IntConstants.ReadInt(109084) != 0;
            this.GARRERIAComboCom1.LabelLength = IntConstants.ReadInt(109088);
            this.GARRERIAComboCom1.LabelText = StringTable.Get(360195);
            this.GARRERIAComboCom1.Location = new Point(IntConstants.ReadInt(109092), IntConstants.ReadInt(109096));
            this.GARRERIAComboCom1.Margin = new Padding(IntConstants.ReadInt(109100), IntConstants.ReadInt(109104), IntConstants.ReadInt(109108), IntConstants.ReadInt(109112));
            this.GARRERIAComboCom1.Name = StringTable.Get(360214);
            this.GARRERIAComboCom1.Size = new Size(IntConstants.ReadInt(109116), IntConstants.ReadInt(109120));
            this.GARRERIAComboCom1.TabIndex = IntConstants.ReadInt(109124);
            this.GARRERIAComboCom1.Text = StringTable.Get(360195);

            this.GARRERIAComboCom6.AccessibleDescription = StringTable.Get(360192);
            this.GARRERIAComboCom6.Anchor = (AnchorStyles)IntConstants.ReadInt(109128);
            this.GARRERIAComboCom6.BackColor = Color.Transparent;
            this.GARRERIAComboCom6.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIAComboCom6.HelpText = "";
            this.GARRERIAComboCom6.IsChanged = IntConstants.ReadInt(109132) != 0;
            this.GARRERIAComboCom6.LabelLength = IntConstants.ReadInt(109136);
            this.GARRERIAComboCom6.LabelText = StringTable.Get(360237);
            this.GARRERIAComboCom6.Location = new Point(IntConstants.ReadInt(109140), IntConstants.ReadInt(109144));
            this.GARRERIAComboCom6.Margin = new Padding(IntConstants.ReadInt(109148), IntConstants.ReadInt(109152), IntConstants.ReadInt(109156), IntConstants.ReadInt(109160));
            this.GARRERIAComboCom6.Name = StringTable.Get(360272);
            this.GARRERIAComboCom6.Size = new Size(IntConstants.ReadInt(109164), IntConstants.ReadInt(109168));
            this.GARRERIAComboCom6.TabIndex = IntConstants.ReadInt(109172);
            this.GARRERIAComboCom6.Text = StringTable.Get(360237);

            this.GARRERIADateCom2.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIADateCom2.HelpText = "";
            this.GARRERIADateCom2.IsChanged = IntConstants.ReadInt(109176) != 0;
            this.GARRERIADateCom2.LabelLength = IntConstants.ReadInt(109180);
            this.GARRERIADateCom2.LabelText = StringTable.Get(360311);
            this.GARRERIADateCom2.Location = new Point(IntConstants.ReadInt(109184), IntConstants.ReadInt(109188));
            this.GARRERIADateCom2.Margin = new Padding(IntConstants.ReadInt(109192), IntConstants.ReadInt(109196), IntConstants.ReadInt(109200), IntConstants.ReadInt(109204));
            this.GARRERIADateCom2.Name = StringTable.Get(301151);
            this.GARRERIADateCom2.Size = new Size(IntConstants.ReadInt(109208), IntConstants.ReadInt(109212));
            this.GARRERIADateCom2.TabIndex = IntConstants.ReadInt(109216);
            this.GARRERIADateCom2.Text = StringTable.Get(360311);

            this.GARRERIADateCom5.Anchor = (AnchorStyles)IntConstants.ReadInt(109220);
            this.GARRERIADateCom5.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIADateCom5.HelpText = "";
            this.GARRERIADateCom5.IsChanged = IntConstants.ReadInt(109224) != 0;
            this.GARRERIADateCom5.LabelLength = IntConstants.ReadInt(109228);
            this.GARRERIADateCom5.LabelText = StringTable.Get(360330);
            this.GARRERIADateCom5.Location = new Point(IntConstants.ReadInt(109232), IntConstants.ReadInt(109236));
            this.GARRERIADateCom5.Margin = new Padding(IntConstants.ReadInt(109240), IntConstants.ReadInt(109244), IntConstants.ReadInt(109248), IntConstants.ReadInt(109252));
            this.GARRERIADateCom5.Name = StringTable.Get(360345);
            this.GARRERIADateCom5.Size = new Size(IntConstants.ReadInt(109256), IntConstants.ReadInt(109260));
            this.GARRERIADateCom5.TabIndex = IntConstants.ReadInt(109264);
            this.GARRERIADateCom5.Text = StringTable.Get(360330);

            this.GARRERIADateCom7.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIADateCom7.HelpText = "";
            this.GARRERIADateCom7.IsChanged = IntConstants.ReadInt(109268) != 0;
            this.GARRERIADateCom7.LabelLength = IntConstants.ReadInt(109272);
            this.GARRERIADateCom7.LabelText = StringTable.Get(360364);
            this.GARRERIADateCom7.Location = new Point(IntConstants.ReadInt(109276), IntConstants.ReadInt(109280));
            this.GARRERIADateCom7.Margin = new Padding(IntConstants.ReadInt(109284), IntConstants.ReadInt(109288), IntConstants.ReadInt(109292), IntConstants.ReadInt(109296));
            this.GARRERIADateCom7.Name = StringTable.Get(360383);
            this.GARRERIADateCom7.Size = new Size(IntConstants.ReadInt(109300), IntConstants.ReadInt(109304));
            this.GARRERIADateCom7.TabIndex = IntConstants.ReadInt(109308);
            this.GARRERIADateCom7.Text = StringTable.Get(360364);

            this.GARRERIADateCom12.Anchor = (AnchorStyles)IntConstants.ReadInt(109312);
            this.GARRERIADateCom12.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIADateCom12.HelpText = "";
            this.GARRERIADateCom12.IsChanged = IntConstants.ReadInt(109316) != 0;
            this.GARRERIADateCom12.LabelLength = IntConstants.ReadInt(109320);
            this.GARRERIADateCom12.LabelText = StringTable.Get(360406);
            this.GARRERIADateCom12.Location = new Point(IntConstants.ReadInt(109324), IntConstants.ReadInt(109328));
            this.GARRERIADateCom12.Margin = new Padding(IntConstants.ReadInt(109332), IntConstants.ReadInt(109336), IntConstants.ReadInt(109340), IntConstants.ReadInt(109344));
            this.GARRERIADateCom12.Name = StringTable.Get(360421);
            this.GARRERIADateCom12.Size = new Size(IntConstants.ReadInt(109348), IntConstants.ReadInt(109352));
            this.GARRERIADateCom12.TabIndex = IntConstants.ReadInt(109356);
            this.GARRERIADateCom12.Text = StringTable.Get(360406);

            this.TextBox138.Anchor = (AnchorStyles)IntConstants.ReadInt(109360);
            this.TextBox138.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109364);
            this.TextBox138.DisableBackColor = Color.WhiteSmoke;
            this.TextBox138.HelpText = "";
            this.TextBox138.LabelLength = IntConstants.ReadInt(109368);
            this.TextBox138.LabelText = StringTable.Get(360440);
            this.TextBox138.Location = new Point(IntConstants.ReadInt(109372), IntConstants.ReadInt(109376));
            this.TextBox138.Margin = new Padding(IntConstants.ReadInt(109380), IntConstants.ReadInt(109384), IntConstants.ReadInt(109388), IntConstants.ReadInt(109392));
            this.TextBox138.Name = StringTable.Get(360461);
            this.TextBox138.Size = new Size(IntConstants.ReadInt(109396), IntConstants.ReadInt(109400));
            this.TextBox138.TabIndex = IntConstants.ReadInt(109404);
            this.TextBox138.Text = StringTable.Get(360440);

            this.GARRERIADateCom13.Anchor = (AnchorStyles)IntConstants.ReadInt(109408);
            this.GARRERIADateCom13.DisableBackColor = Color.WhiteSmoke;
            this.GARRERIADateCom13.HelpText = "";
            this.GARRERIADateCom13.IsChanged = IntConstants.ReadInt(109412) != 0;
            this.GARRERIADateCom13.LabelLength = IntConstants.ReadInt(109416);
            this.GARRERIADateCom13.LabelText = StringTable.Get(360488);
            this.GARRERIADateCom13.Location = new Point(IntConstants.ReadInt(109420), IntConstants.ReadInt(109424));
            this.GARRERIADateCom13.Margin = new Padding(IntConstants.ReadInt(109428), IntConstants.ReadInt(109432), IntConstants.ReadInt(109436), IntConstants.ReadInt(109440));
            this.GARRERIADateCom13.Name = StringTable.Get(360503);
            this.GARRERIADateCom13.Size = new Size(IntConstants.ReadInt(109444), IntConstants.ReadInt(109448));
            this.GARRERIADateCom13.TabIndex = IntConstants.ReadInt(109452);
            this.GARRERIADateCom13.Text = StringTable.Get(360488);

            this.TextBox141.Anchor = (AnchorStyles)IntConstants.ReadInt(109456);
            this.TextBox141.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109460);
            this.TextBox141.DisableBackColor = Color.WhiteSmoke;
            this.TextBox141.HelpText = "";
            this.TextBox141.LabelLength = IntConstants.ReadInt(109464);
            this.TextBox141.LabelText = StringTable.Get(360522);
            this.TextBox141.Location = new Point(IntConstants.ReadInt(109468), IntConstants.ReadInt(109472));
            this.TextBox141.Margin = new Padding(IntConstants.ReadInt(109476), IntConstants.ReadInt(109480), IntConstants.ReadInt(109484), IntConstants.ReadInt(109488));
            this.TextBox141.Name = StringTable.Get(360543);
            this.TextBox141.Size = new Size(IntConstants.ReadInt(109492), IntConstants.ReadInt(109496));
            this.TextBox141.TabIndex = IntConstants.ReadInt(109500);
            this.TextBox141.Text = StringTable.Get(360522);

            this.TextBox4.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109504);
            this.TextBox4.DisableBackColor = Color.WhiteSmoke;
            this.TextBox4.HelpText = "";
            this.TextBox4.LabelLength = IntConstants.ReadInt(109508);
            this.TextBox4.LabelText = StringTable.Get(360570);
            this.TextBox4.Location = new Point(IntConstants.ReadInt(109512), IntConstants.ReadInt(109516));
            this.TextBox4.Margin = new Padding(IntConstants.ReadInt(109520), IntConstants.ReadInt(109524), IntConstants.ReadInt(109528), IntConstants.ReadInt(109532));
            this.TextBox4.Name = StringTable.Get(360593);
            this.TextBox4.Size = new Size(IntConstants.ReadInt(109536), IntConstants.ReadInt(109540));
            this.TextBox4.TabIndex = IntConstants.ReadInt(109544);
            this.TextBox4.Text = StringTable.Get(360570);

            this.TextBox49.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109548);
            this.TextBox49.DisableBackColor = Color.WhiteSmoke;
            this.TextBox49.HelpText = "";
            this.TextBox49.LabelLength = IntConstants.ReadInt(109552);
            this.TextBox49.LabelText = StringTable.Get(360622);
            this.TextBox49.Location = new Point(IntConstants.ReadInt(109556), IntConstants.ReadInt(109560));
            this.TextBox49.Margin = new Padding(IntConstants.ReadInt(109564), IntConstants.ReadInt(109568), IntConstants.ReadInt(109572), IntConstants.ReadInt(109576));
            this.TextBox49.Name = StringTable.Get(360641);
            this.TextBox49.Size = new Size(IntConstants.ReadInt(109580), IntConstants.ReadInt(109584));
            this.TextBox49.TabIndex = IntConstants.ReadInt(109588);
            this.TextBox49.Text = StringTable.Get(360622);

            this.TextBox128.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109592);
            this.TextBox128.DisableBackColor = Color.WhiteSmoke;
            this.TextBox128.HelpText = "";
            this.TextBox128.LabelLength = IntConstants.ReadInt(109596);
            this.TextBox128.LabelText = StringTable.Get(360666);
            this.TextBox128.Location = new Point(IntConstants.ReadInt(109600), IntConstants.ReadInt(109604));
            this.TextBox128.Margin = new Padding(IntConstants.ReadInt(109608), IntConstants.ReadInt(109612), IntConstants.ReadInt(109616), IntConstants.ReadInt(109620));
            this.TextBox128.Name = StringTable.Get(360693);
            this.TextBox128.Size = new Size(IntConstants.ReadInt(109624), IntConstants.ReadInt(109628));
            this.TextBox128.TabIndex = IntConstants.ReadInt(109632);
            this.TextBox128.Text = StringTable.Get(360666);

            this.TextBox9.Anchor = (AnchorStyles)IntConstants.ReadInt(109636);
            this.TextBox9.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109640);
            this.TextBox9.DisableBackColor = Color.WhiteSmoke;
            this.TextBox9.HelpText = "";
            this.TextBox9.LabelLength = IntConstants.ReadInt(109644);
            this.TextBox9.LabelText = StringTable.Get(360728);
            this.TextBox9.Location = new Point(IntConstants.ReadInt(109648), IntConstants.ReadInt(109652));
            this.TextBox9.Margin = new Padding(IntConstants.ReadInt(109656), IntConstants.ReadInt(109660), IntConstants.ReadInt(109664), IntConstants.ReadInt(109668));
            this.TextBox9.Name = StringTable.Get(49620);
            this.TextBox9.Size = new Size(IntConstants.ReadInt(109672), IntConstants.ReadInt(109676));
            this.TextBox9.TabIndex = IntConstants.ReadInt(109680);
            this.TextBox9.Text = StringTable.Get(360728);

            this.TextBox125.Anchor = (AnchorStyles)IntConstants.ReadInt(109684);
            this.TextBox125.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109688);
            this.TextBox125.DisableBackColor = Color.WhiteSmoke;
            this.TextBox125.HelpText = "";
            this.TextBox125.LabelLength = IntConstants.ReadInt(109692);
            this.TextBox125.LabelText = StringTable.Get(360755);
            this.TextBox125.Location = new Point(IntConstants.ReadInt(109696), IntConstants.ReadInt(109700));
            this.TextBox125.Margin = new Padding(IntConstants.ReadInt(109704), IntConstants.ReadInt(109708), IntConstants.ReadInt(109712), IntConstants.ReadInt(109716));
            this.TextBox125.Name = StringTable.Get(360778);
            this.TextBox125.Size = new Size(IntConstants.ReadInt(109720), IntConstants.ReadInt(109724));
            this.TextBox125.TabIndex = IntConstants.ReadInt(109728);
            this.TextBox125.Text = StringTable.Get(360755);

            this.TextBox131.Anchor = (AnchorStyles)IntConstants.ReadInt(109732);
            this.TextBox131.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109736);
            this.TextBox131.DisableBackColor = Color.WhiteSmoke;
            this.TextBox131.HelpText = "";
            this.TextBox131.LabelLength = IntConstants.ReadInt(109740);
            this.TextBox131.LabelText = StringTable.Get(360807);
            this.TextBox131.Location = new Point(IntConstants.ReadInt(109744), IntConstants.ReadInt(109748));
            this.TextBox131.Margin = new Padding(IntConstants.ReadInt(109752), IntConstants.ReadInt(109756), IntConstants.ReadInt(109760), IntConstants.ReadInt(109764));
            this.TextBox131.Name = StringTable.Get(360838);
            this.TextBox131.Size = new Size(IntConstants.ReadInt(109768), IntConstants.ReadInt(109772));
            this.TextBox131.TabIndex = IntConstants.ReadInt(109776);
            this.TextBox131.Text = StringTable.Get(360807);

            this.TextBox134.Anchor = (AnchorStyles)IntConstants.ReadInt(109780);
            this.TextBox134.CharacterCasing = (CharacterCasing)IntConstants.ReadInt(109784);
            this.TextBox134.DisableBackColor = Color.WhiteSmoke;
            this.TextBox134.HelpText = "";
            this.TextBox134.LabelLength = IntConstants.ReadInt(109788);
            this.TextBox134.LabelText = StringTable.Get(360877);
            this.TextBox134.Location = new Point(IntConstants.ReadInt(109792), IntConstants.ReadInt(109796));
            this.TextBox134.Margin = new Padding(IntConstants.ReadInt(109800), IntConstants.ReadInt(109804), IntConstants.ReadInt(109808), IntConstants.ReadInt(109812));
            this.TextBox134.Name = StringTable.Get(360906);
            this.TextBox134.Size = new Size(IntConstants.ReadInt(109816), IntConstants.ReadInt(109820));
            this.TextBox134.TabIndex = IntConstants.ReadInt(109824);
            this.TextBox134.Text = StringTable.Get(360877);

            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(109828), IntConstants.ReadFloat(109832));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(109836);
            this.ClientSize = new Size(IntConstants.ReadInt(109840), IntConstants.ReadInt(109844));
            this.Margin = new Padding(IntConstants.ReadInt(109848), IntConstants.ReadInt(109852), IntConstants.ReadInt(109856), IntConstants.ReadInt(109860));
            this.Name = StringTable.Get(360939);
            this.Text = StringTable.Get(361026);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(109864) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(109868) != 0);
        }
    }
}
