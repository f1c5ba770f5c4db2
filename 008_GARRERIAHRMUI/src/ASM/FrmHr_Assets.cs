/*
 * Provides a data-entry form that edits one header row from hr_assets and a detail grid from
 * hr_assets_detail, both reached through a Hr_Assets_Manager created by LoadData. Every
 * constructor except the parameterless one runs the same chain: read the manual-ID flag, build
 * controls, fix TranId, create the manager, bind header controls and grid, set up combos and
 * lookups, then lay out the form. Event handlers keep dependent header fields in step.
 * cb_tran_code refills cb_recoder's list, cb_recoder builds the _idnew prefix, and leaving
 * nguyengia, soluongthang or ngay_cap recomputes thangnam and ngay_huy. NameID Lookup and Leave
 * handlers commit the current header edit through the form's BindingContext.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public partial class FrmHr_Assets : GARRERIA.Base.Forms.FrmBase2
    {
        #region Khai bao
        /// <summary>
        /// Main object passed to the constructors; GenerateNewId passes it to GetPr_key, and the
        /// parameterless constructor leaves it null.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain _main;

        /// <summary>
        /// Typed alias of ObjectManager, set by LoadData. Every bind, setup and event method
        /// reaches hr_assets and hr_assets_detail through it, so LoadData must run before
        /// BindHeaderControls, BindGrid and SetControls.
        /// </summary>
        public GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager hr_assets_manager;

        /// <summary>
        /// Resource string used three ways: as the label for FrmSelectTransaction, as the only
        /// TranId for which NewRecord proceeds, and as an argument to the listing form.
        /// </summary>
        private readonly string _hdname = StringTable.Get(154370);

        /// <summary>
        /// ID prefix built by cb_recoder_ComboChange from txtmadv's ID plus cb_recoder's value;
        /// GenerateNewId appends a generated key to it in place.
        /// </summary>
        private string _idnew = string.Empty;

        /// <summary>
        /// Holds the last key returned by GetPr_key, as a string.
        /// </summary>
        private string _idold = string.Empty;

        /// <summary>
        /// Set from a configuration constant in each constructor and overwritten by
        /// cb_recoder_ComboChange; GenerateNewId acts only when it matches another constant-derived
        /// flag.
        /// </summary>
        private bool _isManualID;

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo1;
        private GARRERIA.Base.Controls.GARRERIATextCom txtmasv;
        private GARRERIA.Base.Controls.GARRERIAComboCom ca_shift_id;
        private GARRERIA.Base.Controls.GARRERIAComboCom eucalc_work;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo4;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo5;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo3;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo2;
        private GARRERIA.Base.Controls.GARRERIAComboCom cb_recoder;
        private GARRERIA.Base.Controls.GARRERIAComboCom cb_tran_code;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtma_bpcs;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo7;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo6;
        private GARRERIA.Base.Controls.GARRERIANameIDCom macv;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo8;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDate1;
        private GARRERIA.Base.Controls.GARRERIADateCom ngay_huy;
        private GARRERIA.Base.Controls.GARRERIADateCom ngay_cap;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOption;
        private GARRERIA.Base.Controls.GARRERIATextCom txtInfo9;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue1;
        private GARRERIA.Base.Controls.GARRERIANumericCom thangnam;
        private GARRERIA.Base.Controls.GARRERIANumericCom soluongthang;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue4;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue3;
        private GARRERIA.Base.Controls.GARRERIANumericCom numValue2;
        private GARRERIA.Base.Controls.GARRERIANumericCom nguyengia;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDate3;
        private GARRERIA.Base.Controls.GARRERIADateCom dteDate2;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtmadv;
        private GARRERIA.Base.Controls.GARRERIAComboCom cb_loai;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtma_hdcb;
        #endregion

        #region Khoi dong ham dung
        /// <summary>
        /// Only builds controls. It creates no manager and binds nothing, so methods that read
        /// hr_assets_manager have nothing to work on after this constructor alone.
        /// </summary>
        public FrmHr_Assets()
        {
            // Each constructor reads its own constant key for this flag, before
            // InitializeComponent runs.
            _isManualID = IntConstants.Get(740832) != 0;
            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick the transaction, then runs the full setup. If no transaction is
        /// confirmed, it throws, so the form is never returned to the caller.
        /// </summary>
        public FrmHr_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _isManualID = IntConstants.Get(740836) != 0;
            InitializeComponent();

            _main = ftsmain;

            // The selector may already report OK without being shown; the dialog is shown only
            // when it does not.
            GARRERIA.Base.Forms.FrmSelectTransaction fTran = new GARRERIA.Base.Forms.FrmSelectTransaction(this.GARRERIAMain, _hdname);
            if (fTran.OK)
            {
                this.TranId = fTran.TranId;
            }
            else
            {
                DialogResult dr = fTran.ShowDialog();

                // A cancelled selection throws GARRERIAException with an empty message, aborting
                // construction before any data is loaded.
                if (fTran.OK) this.TranId = fTran.TranId;
                else throw new GARRERIA.Base.Systems.GARRERIAException(string.Empty);
            }
            // The selector is closed on both paths once TranId is known.
            fTran.Close();

            // The suffix goes after InitializeComponent because InitializeComponent assigns Name
            // itself and would overwrite an earlier change.
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;

            // LoadData must come first: the bind, grid and SetControls calls all dereference
            // hr_assets_manager.
            this.LoadData();

            this.BindHeaderControls();
            // Columns for the detail grid are created here, before ConfigGrid and LoadLayout act
            // on the grid.
            this.BindGrid();

            this.LoadContextMenu();

            this.ConfigGrid();

            this.SetControls();

            this.LoadLayout();

            this.LayoutItems();

            this.FocusControl = txtmasv;

            // The unboxing casts require both system variables to hold a bool. The first flag
            // wins, so a form opens either on a new record, on the next record, or on neither.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Takes TranId from the caller, skips the selection dialog, then runs the same setup chain
        /// and startup-record choice as the dialog constructor.
        /// </summary>
        public FrmHr_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            _isManualID = IntConstants.Get(740840) != 0;
            InitializeComponent();

            _main = ftsmain;

            this.TranId = tranid;
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;

            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();

            this.ConfigGrid();

            this.SetControls();

            this.LoadLayout();

            this.LayoutItems();

            this.FocusControl = txtmasv;

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Same as the dialog constructor but with TranId supplied, so no selection dialog is
        /// shown.
        /// </summary>
        public FrmHr_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            _isManualID = IntConstants.Get(740844) != 0;
            InitializeComponent();

            _main = ftsmain;

            this.TranId = tranid;
            this.Name = this.Name + StringTable.Get(6469) + this.TranId;

            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();

            this.ConfigGrid();

            this.SetControls();

            this.LoadLayout();

            this.LayoutItems();

            this.FocusControl = txtmasv;

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one existing record by key. Unlike the other constructors, TranId is set before
        /// InitializeComponent, LoadLayout runs before SetControls, and no NewRecord or NextRecord
        /// step follows.
        /// </summary>
        public FrmHr_Assets(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, Guid pr_key)
            : base(ftsmain)
        {
            _isManualID = IntConstants.Get(740848) != 0;
            this.TranId = tran_id;
            InitializeComponent();

            _main = ftsmain;

            this.Name = this.Name + StringTable.Get(6469) + this.TranId;

            this.LoadData();

            this.BindHeaderControls();

            this.BindGrid();

            this.LoadContextMenu();

            this.ConfigGrid();

            this.LoadLayout();

            this.SetControls();

            // The record is loaded only after every control is bound, so the bound controls
            // display it. The form is then put in READ mode, so it opens for viewing rather than
            // editing.
            this.hr_assets_manager.LoadRecordWithPrkey(pr_key);
            this.Mode = GARRERIA.Base.Classes.DataMode.READ;
            this.LayoutItems();

            this.FocusControl = txtmasv;
        }
        #endregion

        #region Phuong thuc load du lieu
        /// <summary>
        /// Creates a fresh manager for the current TranId and stores it both as the base
        /// ObjectManager and as the typed field used throughout this form.
        /// </summary>
        public override void LoadData()
        {
            this.ObjectManager = new GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager(this.GARRERIAMain, this.TranId);

            hr_assets_manager = (GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager)this.ObjectManager;
        }
        #endregion

        /// <summary>
        /// Printing happens only when the toolbar allows it. UpdateRecord runs first so that
        /// pending edits reach the manager's tables before the print form reads them.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                this.UpdateRecord();

                // A title is built only when the header table holds more rows than a configured
                // threshold. It takes one column of a row at a configured index, wrapped on both
                // sides by the same resource string.
                if (this.hr_assets_manager.hr_assets.DataTable.Rows.Count > IntConstants.Get(739416))
                {
                    string title = StringTable.Get(6511) + this.hr_assets_manager.hr_assets.DataTable.Rows[IntConstants.Get(739420)][StringTable.Get(4761)].ToString() + StringTable.Get(6511);

                    DialogResult dr = new FrmHr_Assets_Print(this.GARRERIAMain, this.hr_assets_manager, title).ShowDialog();
                }
            }
        }

        #region Phuong thuc luoi
        /// <summary>
        /// Gan thong tin cho luoi
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created over the detail table first; each column setter below then needs
            // that table's field info, and BindData runs last.
            grid.CreateGrid(this.hr_assets_manager.hr_assets_detail.DataSet, this.hr_assets_manager.hr_assets_detail.DataTable, this.hr_assets_manager.hr_assets_detail.TableName);

            // This lookup column's field name is the one GridTextBoxLookup matches to open its
            // lookup.
            grid.SetLookupTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315069)), IntConstants.Get(739424) != 0);

            // The two boolean arguments of each SetTextColumn come from configuration constants,
            // not literals.
            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315110)), IntConstants.Get(739428) != 0, IntConstants.Get(739432) != 0);

            grid.SetDateColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(639530)));
            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315155)), IntConstants.Get(739436) != 0, IntConstants.Get(739440) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315168)), IntConstants.Get(739444) != 0, IntConstants.Get(739448) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315181)), IntConstants.Get(739452) != 0, IntConstants.Get(739456) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315194)), IntConstants.Get(739460) != 0, IntConstants.Get(739464) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315207)), IntConstants.Get(739468) != 0, IntConstants.Get(739472) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315220)), IntConstants.Get(739476) != 0, IntConstants.Get(739480) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315233)), IntConstants.Get(739484) != 0, IntConstants.Get(739488) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315246)), IntConstants.Get(739492) != 0, IntConstants.Get(739496) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315259)), IntConstants.Get(739500) != 0, IntConstants.Get(739504) != 0);

            grid.SetTextColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315272)), IntConstants.Get(739508) != 0, IntConstants.Get(739512) != 0);

            // Date and check columns take only the field info, with no extra flags.
            grid.SetDateColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315287)));
            grid.SetDateColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315310)));
            grid.SetDateColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315333)));
            grid.SetCheckColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315356)));
            grid.SetCheckColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315383)));
            grid.SetDateColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(2315396)));
            grid.SetCheckColumn(this.hr_assets_manager.hr_assets_detail.GetFieldInfo(StringTable.Get(11042)));

            // Data is bound only after every column has been configured.
            grid.BindData();
        }
        #endregion

        #region Phuong thuc goi THVL
        /// <summary>
        /// Gan thong tin cho header
        /// </summary>
        public override void BindHeaderControls()
        {
            // Each control binds its value property, named by the same resource string, to a
            // "table.column" path on the header DataSet. Because of that, all of them share the
            // BindingContext entry keyed by DataSet and table name, which EndScreenEdit and the
            // NameID handlers use to commit edits.
            string tableName = hr_assets_manager.hr_assets.TableName;

            txtmasv.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315413));
            txtInfo1.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2290985));
            txtInfo9.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291010));

            // NameID controls bind only their txtID part; combos bind their ComboBox, dates their
            // DateTime, and numerics their NumericTextBox.
            txtmadv.txtID.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(3240));
            macv.txtID.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(7425));
            txtma_bpcs.txtID.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291351));
            txtma_hdcb.txtID.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315434));

            cb_tran_code.ComboBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291107));
            cb_recoder.ComboBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(1212982));
            ca_shift_id.ComboBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291035));
            eucalc_work.ComboBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291072));

            chkOption.CheckBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315463));
            nguyengia.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(1219190));
            ngay_cap.DateTime.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315496));
            soluongthang.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315527));
            ngay_huy.DateTime.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315548));
            thangnam.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315575));
            dteDate3.DateTime.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(1218607));
            dteDate2.DateTime.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291190));

            txtInfo2.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315594));
            txtInfo5.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315609));
            txtInfo3.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315628));
            txtInfo4.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315649));
            txtInfo6.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(1615948));
            txtInfo7.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315670));

            dteDate1.DateTime.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2291392));
            numValue1.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2290964));
            numValue2.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315691));
            numValue3.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315696));
            numValue4.NumericTextBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(2315701));
            txtInfo8.Textbox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(1462971));
            cb_loai.ComboBox.DataBindings.Add(StringTable.Get(535), this.hr_assets_manager.hr_assets.DataSet, tableName + StringTable.Get(22198));
        }
        #endregion

        #region Thao tac
        /// <summary>
        /// Thiet lap dieu khien hien thi tren form
        /// </summary>
        public override void SetControls()
        {
            // The casing flag for txtmasv comes from a configuration constant.
            txtmasv.SetCase(IntConstants.Get(739516) != 0);

            // Each combo's Set receives the main object, a source name, the header DataSet, two
            // field names, NameOnly display mode and a constant flag. cb_recoder's source name is
            // the same table key that cb_tran_code_ComboChange clears and reloads.
            cb_tran_code.Set(
                this.GARRERIAMain,
                StringTable.Get(154034),
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(1215394),
                StringTable.Get(1219511),
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                IntConstants.Get(739524) != 0);

            cb_recoder.Set(
                this.GARRERIAMain,
                StringTable.Get(154069),
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(1213069),
                StringTable.Get(1213100),
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                IntConstants.Get(739532) != 0);

            ca_shift_id.Set(
                this.GARRERIAMain,
                StringTable.Get(154198),
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(2290611),
                StringTable.Get(2290646),
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                IntConstants.Get(739540) != 0);

            eucalc_work.Set(
                this.GARRERIAMain,
                StringTable.Get(153995),
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(1219544),
                StringTable.Get(1219577),
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                IntConstants.Get(739548) != 0);

            // Initial enabled states come from constants. txtmadv_EditValueChanged and
            // cb_tran_code_ComboChange later change cb_tran_code and cb_recoder, while thangnam
            // stays under this setting and only receives computed values.
            cb_tran_code.Enabled = IntConstants.Get(739552) != 0;

            cb_recoder.Enabled = IntConstants.Get(739556) != 0;

            thangnam.Enabled = IntConstants.Get(739560) != 0;

            // NameID controls are set up with a ListType cast from a configuration constant, plus
            // a boolean flag.
            macv.Set(
                this.GARRERIAMain,
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(8084),
                (GARRERIA.Base.Controls.ListType)IntConstants.Get(739564),
                IntConstants.Get(739568) != 0);

            txtma_bpcs.Set(
                GARRERIAMain,
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(154239),
                (GARRERIA.Base.Controls.ListType)IntConstants.Get(739572),
                IntConstants.Get(739576) != 0);

            txtmadv.Set(
                GARRERIAMain,
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(3119),
                (GARRERIA.Base.Controls.ListType)IntConstants.Get(739580),
                IntConstants.Get(739584) != 0);

            txtma_hdcb.Set(
                GARRERIAMain,
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(154151),
                (GARRERIA.Base.Controls.ListType)IntConstants.Get(739588),
                IntConstants.Get(739592) != 0);

            cb_loai.Set(
                this.GARRERIAMain,
                StringTable.Get(22244),
                hr_assets_manager.hr_assets.DataSet,
                StringTable.Get(22259),
                StringTable.Get(22274),
                GARRERIA.Base.Controls.ComboComType.NameOnly,
                IntConstants.Get(739600) != 0);
        }
        #endregion

        #region Phuong thuc mouse
        /// <summary>
        /// Them moi su kien
        /// </summary>
        public override void NewRecord()
        {
            // A new record starts only when TranId equals _hdname. For any other TranId the call
            // does nothing, including the startup NewRecord made by the constructors.
            if (this.TranId == _hdname)
            {
                base.NewRecord();
            }
        }

        public override void EditRecord()
        {
            // txtmasv's enabled state is set from a constant before the base edit starts.
            txtmasv.Enabled = IntConstants.Get(739604) != 0;
            base.EditRecord();
        }

        public override void CopyRecord()
        {
            base.CopyRecord();
        }
        #endregion

        #region Phuong thuc cap nhat
        /// <summary>
        /// Cap nhat thong so khi sua tren form len object
        /// </summary>
        public override void UpdateInfo()
        {
            // After the base update, the NameID controls macv, txtma_bpcs and txtmadv refresh
            // their own info; txtma_hdcb is not part of this list.
            base.UpdateInfo();

            macv.UpdateInfo();

            txtma_bpcs.UpdateInfo();

            txtmadv.UpdateInfo();
        }

        /// <summary>
        /// Cap nhat du lieu tren object
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        /// <summary>
        /// Fills txtmasv only when it is blank after trimming and _isManualID matches the constant
        /// flag. It takes a key from GetPr_key inside the current DbTransactionHolder transaction
        /// and appends it to _idnew. Example: _idnew "D01R" and key 15 give "D01R15". _idnew keeps
        /// that value, so a second call with txtmasv blank and no cb_recoder change in between
        /// gives "D01R1516".
        /// </summary>
        private void GenerateNewId()
        {
            if (txtmasv.Textbox.EditValue.ToString().Trim().Equals(string.Empty))
            {
                if (_isManualID.Equals(IntConstants.Get(739608) != 0))
                {
                    System.Data.Common.DbTransaction transaction = DbTransactionHolder.CurrentTransaction;

                    decimal id = GARRERIA.Base.Utilities.Functions.GetPr_key(StringTable.Get(2297095), _main, transaction);
                    _idold = id.ToString();
                    _idnew = _idnew + _idold;
                    txtmasv.Textbox.EditValue = _idnew;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the column whose upper-cased FieldName matches the lookup column set in BindGrid
        /// opens a lookup. One source field is copied to the same target field, in arrays sized by
        /// constants. GARRERIAException goes to ExceptionManager; other exceptions propagate.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(StringTable.Get(2315069)))
                {
                    string[] sourceFields = new string[IntConstants.Get(739640)];
                    sourceFields[IntConstants.Get(739644)] = StringTable.Get(2315110);
                    string[] targetFields = new string[IntConstants.Get(739648)];
                    targetFields[IntConstants.Get(739652)] = StringTable.Get(2315110);

                    this.ProcessLookupColumn(gr, textbox, StringTable.Get(154284), StringTable.Get(8117), nrow, ncol, sourceFields, targetFields);
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ft)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ft);
            }
        }

        /// <summary>
        /// The footer is always set to an empty string, whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string s = this.grid.CurrentColumnName.ToUpper();
            string str = this.grid.CurrentCellValue.ToString();

            this.grid.SetTextFooter(string.Empty);
        }

        /// <summary>
        /// Commits the pending edit of the current header row, pushing control values into its
        /// DataRow before the base form saves or reads it.
        /// </summary>
        public override void EndScreenEdit()
        {
            this.BindingContext[this.hr_assets_manager.DataSet, this.hr_assets_manager.hr_assets.TableName].EndCurrentEdit();
        }

        /// <summary>
        /// The listing form is created once and reused on later finds. On Ok, RetValue is unboxed
        /// as a Guid and that record is loaded.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmHr_Assets_Listing(this.GARRERIAMain, hr_assets_manager, _hdname, this.hr_assets_manager.TranId, IntConstants.Get(739656) != 0);
            }

            DialogResult dr = FormFind.ShowDialog();

            if (FormFind.Ok)
            {
                this.hr_assets_manager.LoadRecordWithPrkey((Guid)FormFind.RetValue);
            }
        }

        /// <summary>
        ///  Phương thức lấy đối tượng từ điển được chọn từ lưới nhập liệu
        /// </summary>
        /// <param name="tablename">Tên bảng nguồn</param>
        /// <returns>Đối tượng form từ điển được chọn</returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Picks the dictionary list form type for a source table from the shared lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        ///  Phương thức lấy đối tượng từ điển được chọn từ lưới nhập liệu
        /// </summary>
        /// <param name="tablename">Tên bảng nguồn</param>
        /// <returns>Đối tượng form từ điển được chọn</returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Picks the dictionary edit-detail form type from the HRM lookup rather than the
            // shared one used by GetFrmDicList.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region NameID
        /// <summary>
        /// Shared Leave handler for macv, txtma_bpcs, txtmadv and txtma_hdcb. It resolves the typed
        /// code and commits the header row only when the control reports a change. Both exception
        /// kinds go to ExceptionManager, so leaving the field never throws.
        /// </summary>
        private void NameID_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();

                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.hr_assets_manager.hr_assets.DataSet, this.hr_assets_manager.hr_assets.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Lookup
        /// <summary>
        /// Shared lookup handler for the same NameID controls. The commit step and exception
        /// routing are the same as in NameID_Leave, but ProcessLookup replaces ProcessMa.
        /// </summary>
        private void Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[this.hr_assets_manager.hr_assets.DataSet, this.hr_assets_manager.hr_assets.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion


        /// <summary>
        /// Runs only for a non-blank transaction code. It empties cb_recoder's cached source table
        /// and blanks its value and text, so no choice from the old code remains. It then reloads
        /// the table filtered by the new code and sets cb_recoder's Enabled from a constant.
        /// </summary>
        private void cb_tran_code_ComboChange(object sender, EventArgs e)
        {
            if (cb_tran_code.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                hr_assets_manager.hr_assets.DataSet.Tables[StringTable.Get(154069)].Clear();
                cb_recoder.ComboBox.EditValue = string.Empty;
                cb_recoder.ComboBox.Text = string.Empty;

                // Single quotes are doubled so that a code like O'B reaches the quoted filter
                // literal as O''B.
                System.Data.DataTable da = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.hr_assets_manager.hr_assets.DataSet, StringTable.Get(154069), StringTable.Get(2315706), StringTable.Get(2315775) + cb_tran_code.ComboBox.EditValue.ToString().Trim().Replace("'", "''") + StringTable.Get(6511));

                cb_recoder.Enabled = IntConstants.Get(739660) != 0;
            }
        }

        #region Cb_recoder
        /// <summary>
        /// For a non-blank recoder value, the ID prefix is txtmadv's trimmed ID followed by that
        /// value: "D01" and "R" give "D01R". The manual-ID flag is reset from a constant;
        /// GenerateNewId consumes both.
        /// </summary>
        private void cb_recoder_ComboChange(object sender, EventArgs e)
        {
            if (cb_recoder.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                _idnew = txtmadv.txtID.EditValue.ToString().Trim() + cb_recoder.ComboBox.EditValue.ToString().Trim();

                _isManualID = IntConstants.Get(739664) != 0;
            }
        }
        #endregion

        #region txtmadv
        /// <summary>
        /// A non-blank unit ID sets cb_tran_code's Enabled from a constant; clearing the ID does
        /// not change it back.
        /// </summary>
        private void txtmadv_EditValueChanged(object sender, EventArgs e)
        {
            if (txtmadv.txtID.EditValue.ToString().Trim() != string.Empty)
            {
                cb_tran_code.Enabled = IntConstants.Get(739668) != 0;
            }
        }
        #endregion

        #region tinh toan
        /// <summary>
        /// Recomputes thangnam as nguyengia divided by soluongthang, in double: 12000000 over 24
        /// gives 500000. Equals compares boxed values, so the guard takes the constant branch only
        /// when EditValue holds the same type and value as the int constant.
        /// </summary>
        private void nguyengia_Leave(object sender, EventArgs e)
        {
            if (soluongthang.NumericTextBox.EditValue.Equals(IntConstants.Get(739672)))
            {
                thangnam.NumericTextBox.EditValue = IntConstants.Get(739676);
            }
            else
            {
                thangnam.NumericTextBox.EditValue = Convert.ToDouble(nguyengia.NumericTextBox.EditValue) / Convert.ToDouble(soluongthang.NumericTextBox.EditValue);
            }
        }
        #endregion

        #region tinh toan
        /// <summary>
        /// Repeats the nguyengia_Leave division, then sets ngay_huy to ngay_cap plus soluongthang
        /// months. AddMonths clamps the day, so 31 Jan plus 1 month gives the last day of February.
        /// Any failure in the date step, such as a DBNull date or an EditValue that does not unbox
        /// to int, is swallowed and ngay_huy keeps its value.
        /// </summary>
        private void soluongthang_Leave(object sender, EventArgs e)
        {
            if (soluongthang.NumericTextBox.EditValue.Equals(IntConstants.Get(739680)))
            {
                thangnam.NumericTextBox.EditValue = IntConstants.Get(739684);
            }
            else
            {
                thangnam.NumericTextBox.EditValue = Convert.ToDouble(nguyengia.NumericTextBox.EditValue) / Convert.ToDouble(soluongthang.NumericTextBox.EditValue);
            }
            try
            {
                DateTime NGAY_HT = Convert.ToDateTime(ngay_cap.DateTime.EditValue);
                ngay_huy.DateTime.EditValue = NGAY_HT.AddMonths((int)soluongthang.NumericTextBox.EditValue);
            }
            catch
            { }
        }
        #region ngay_cap
        /// <summary>
        /// Same date derivation as in soluongthang_Leave, run only when ngay_cap holds neither null
        /// nor DBNull. Other failures, such as the int unboxing of soluongthang, are swallowed.
        /// </summary>
        private void ngay_cap_Leave(object sender, EventArgs e)
        {
            try
            {
                if (ngay_cap.DateTime.EditValue != null)
                {
                    if (ngay_cap.DateTime.EditValue != DBNull.Value)
                    {
                        DateTime NGAY_HT = Convert.ToDateTime(ngay_cap.DateTime.EditValue);
                        ngay_huy.DateTime.EditValue = NGAY_HT.AddMonths((int)soluongthang.NumericTextBox.EditValue);
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the component container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Creates the header controls and adds them to groupHeader, with layout suspended until
        /// the end. Geometry, labels, names and flags all come from resource tables. The NameID
        /// controls share the Lookup and NameID_Leave handlers; cb_tran_code and cb_recoder get
        /// ComboChange handlers; nguyengia, soluongthang and ngay_cap get Leave handlers. Name is
        /// assigned here, which is why the constructors append their suffix afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtmasv = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtInfo1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ca_shift_id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.eucalc_work = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtInfo2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtInfo3 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtInfo4 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtInfo5 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.macv = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtInfo6 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtInfo7 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cb_tran_code = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cb_recoder = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtma_bpcs = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.dteDate1 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtInfo8 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkOption = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.nguyengia = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ngay_cap = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.soluongthang = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.ngay_huy = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.thangnam = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtInfo9 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numValue1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numValue2 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numValue3 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numValue4 = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.dteDate2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dteDate3 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtmadv = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cb_loai = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtma_hdcb = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.SuspendLayout();

            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(739688), IntConstants.Get(739692));

            this.groupBottom.Location = new System.Drawing.Point(IntConstants.Get(739696), IntConstants.Get(739700));
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(739704), IntConstants.Get(739708));

            this.groupBottom0.Location = new System.Drawing.Point(IntConstants.Get(739712), IntConstants.Get(739716));
            this.groupBottom0.Size = new System.Drawing.Size(IntConstants.Get(739720), IntConstants.Get(739724));

            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = IntConstants.Get(739728) != 0;
            this.groupHeader.Controls.Add(this.txtma_hdcb);
            this.groupHeader.Controls.Add(this.txtmasv);
            this.groupHeader.Controls.Add(this.txtInfo1);
            this.groupHeader.Controls.Add(this.txtInfo9);
            this.groupHeader.Controls.Add(this.cb_tran_code);
            this.groupHeader.Controls.Add(this.cb_recoder);
            this.groupHeader.Controls.Add(this.ca_shift_id);
            this.groupHeader.Controls.Add(this.cb_loai);
            this.groupHeader.Controls.Add(this.eucalc_work);
            this.groupHeader.Controls.Add(this.numValue1);
            this.groupHeader.Controls.Add(this.dteDate2);
            this.groupHeader.Controls.Add(this.dteDate3);
            this.groupHeader.Controls.Add(this.dteDate1);
            this.groupHeader.Controls.Add(this.txtmadv);
            this.groupHeader.Controls.Add(this.macv);
            this.groupHeader.Controls.Add(this.txtma_bpcs);
            this.groupHeader.Controls.Add(this.txtInfo2);
            this.groupHeader.Controls.Add(this.txtInfo6);
            this.groupHeader.Controls.Add(this.txtInfo7);
            this.groupHeader.Controls.Add(this.txtInfo4);
            this.groupHeader.Controls.Add(this.txtInfo3);
            this.groupHeader.Controls.Add(this.txtInfo5);
            this.groupHeader.Controls.Add(this.txtInfo8);
            this.groupHeader.Controls.Add(this.chkOption);
            this.groupHeader.Controls.Add(this.nguyengia);
            this.groupHeader.Controls.Add(this.ngay_cap);
            this.groupHeader.Controls.Add(this.soluongthang);
            this.groupHeader.Controls.Add(this.ngay_huy);
            this.groupHeader.Controls.Add(this.thangnam);
            this.groupHeader.Controls.Add(this.numValue2);
            this.groupHeader.Controls.Add(this.numValue3);
            this.groupHeader.Controls.Add(this.numValue4);
            this.groupHeader.Location = new System.Drawing.Point(IntConstants.Get(739732), IntConstants.Get(739736));
            this.groupHeader.Size = new System.Drawing.Size(IntConstants.Get(739740), IntConstants.Get(739744));

            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(739748), IntConstants.Get(739752));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(739756), IntConstants.Get(739760));

            this.palExtTop.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(739764);
            this.palExtTop.Location = new System.Drawing.Point(IntConstants.Get(739768), IntConstants.Get(739772));
            this.palExtTop.Size = new System.Drawing.Size(IntConstants.Get(739776), IntConstants.Get(739780));

            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = IntConstants.Get(739784) != 0;
            this.palRight.Location = new System.Drawing.Point(IntConstants.Get(739788), IntConstants.Get(739792));
            this.palRight.Size = new System.Drawing.Size(IntConstants.Get(739796), IntConstants.Get(739800));

            this.split.Size = new System.Drawing.Size(IntConstants.Get(739804), IntConstants.Get(739808));

            this.txtmasv.BackColor = System.Drawing.Color.Transparent;
            this.txtmasv.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(739812);
            this.txtmasv.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtmasv.HelpText = "";
            this.txtmasv.LabelLength = IntConstants.Get(739816);
            this.txtmasv.LabelText = StringTable.Get(2315812);
            this.txtmasv.Location = new System.Drawing.Point(IntConstants.Get(739820), IntConstants.Get(739824));
            this.txtmasv.Name = StringTable.Get(2315833);
            this.txtmasv.Size = new System.Drawing.Size(IntConstants.Get(739828), IntConstants.Get(739832));
            this.txtmasv.TabIndex = IntConstants.Get(739836);
            this.txtmasv.Text = StringTable.Get(2315812);

            this.txtInfo1.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo1.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(739840);
            this.txtInfo1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo1.HelpText = "";
            this.txtInfo1.LabelLength = IntConstants.Get(739844);
            this.txtInfo1.LabelText = StringTable.Get(2315858);
            this.txtInfo1.Location = new System.Drawing.Point(IntConstants.Get(739848), IntConstants.Get(739852));
            this.txtInfo1.Name = StringTable.Get(2292335);
            this.txtInfo1.Size = new System.Drawing.Size(IntConstants.Get(739856), IntConstants.Get(739860));
            this.txtInfo1.TabIndex = IntConstants.Get(739864);
            this.txtInfo1.Text = StringTable.Get(2315858);

            this.ca_shift_id.BackColor = System.Drawing.Color.Transparent;
            this.ca_shift_id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ca_shift_id.HelpText = "";
            this.ca_shift_id.IsChanged = IntConstants.Get(739868) != 0;
            this.ca_shift_id.LabelLength = IntConstants.Get(739872);
            this.ca_shift_id.LabelText = StringTable.Get(2315871);
            this.ca_shift_id.Location = new System.Drawing.Point(IntConstants.Get(739876), IntConstants.Get(739880));
            this.ca_shift_id.Name = StringTable.Get(2315910);
            this.ca_shift_id.Size = new System.Drawing.Size(IntConstants.Get(739884), IntConstants.Get(739888));
            this.ca_shift_id.TabIndex = IntConstants.Get(739892);
            this.ca_shift_id.Text = StringTable.Get(2315871);

            this.eucalc_work.BackColor = System.Drawing.Color.Transparent;
            this.eucalc_work.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.eucalc_work.HelpText = "";
            this.eucalc_work.IsChanged = IntConstants.Get(739896) != 0;
            this.eucalc_work.LabelLength = IntConstants.Get(739900);
            this.eucalc_work.LabelText = StringTable.Get(2758);
            this.eucalc_work.Location = new System.Drawing.Point(IntConstants.Get(739904), IntConstants.Get(739908));
            this.eucalc_work.Name = StringTable.Get(2315957);
            this.eucalc_work.Size = new System.Drawing.Size(IntConstants.Get(739912), IntConstants.Get(739916));
            this.eucalc_work.TabIndex = IntConstants.Get(739920);
            this.eucalc_work.Text = StringTable.Get(2758);

            this.txtInfo2.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo2.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(739924);
            this.txtInfo2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo2.HelpText = "";
            this.txtInfo2.LabelLength = IntConstants.Get(739928);
            this.txtInfo2.LabelText = StringTable.Get(2316002);
            this.txtInfo2.Location = new System.Drawing.Point(IntConstants.Get(739932), IntConstants.Get(739936));
            this.txtInfo2.Name = StringTable.Get(2316017);
            this.txtInfo2.Size = new System.Drawing.Size(IntConstants.Get(739940), IntConstants.Get(739944));
            this.txtInfo2.TabIndex = IntConstants.Get(739948);
            this.txtInfo2.Text = StringTable.Get(2316002);

            this.txtInfo3.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo3.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(739952);
            this.txtInfo3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo3.HelpText = "";
            this.txtInfo3.LabelLength = IntConstants.Get(739956);
            this.txtInfo3.LabelText = StringTable.Get(2316036);
            this.txtInfo3.Location = new System.Drawing.Point(IntConstants.Get(739960), IntConstants.Get(739964));
            this.txtInfo3.Name = StringTable.Get(2316055);
            this.txtInfo3.Size = new System.Drawing.Size(IntConstants.Get(739968), IntConstants.Get(739972));
            this.txtInfo3.TabIndex = IntConstants.Get(739976);
            this.txtInfo3.Text = StringTable.Get(2316036);

            this.txtInfo4.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo4.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(739980);
            this.txtInfo4.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo4.HelpText = "";
            this.txtInfo4.LabelLength = IntConstants.Get(739984);
            this.txtInfo4.LabelText = StringTable.Get(2316080);
            this.txtInfo4.Location = new System.Drawing.Point(IntConstants.Get(739988), IntConstants.Get(739992));
            this.txtInfo4.Name = StringTable.Get(2316099);
            this.txtInfo4.Size = new System.Drawing.Size(IntConstants.Get(739996), IntConstants.Get(740000));
            this.txtInfo4.TabIndex = IntConstants.Get(740004);
            this.txtInfo4.Text = StringTable.Get(2316080);

            this.txtInfo5.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo5.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(740008);
            this.txtInfo5.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo5.HelpText = "";
            this.txtInfo5.LabelLength = IntConstants.Get(740012);
            this.txtInfo5.LabelText = StringTable.Get(2316124);
            this.txtInfo5.Location = new System.Drawing.Point(IntConstants.Get(740016), IntConstants.Get(740020));
            this.txtInfo5.Name = StringTable.Get(2316145);
            this.txtInfo5.Size = new System.Drawing.Size(IntConstants.Get(740024), IntConstants.Get(740028));
            this.txtInfo5.TabIndex = IntConstants.Get(740032);
            this.txtInfo5.Text = StringTable.Get(2316124);

            this.macv.BackColor = System.Drawing.Color.Transparent;
            this.macv.DisplayName = "";
            this.macv.HelpText = "";
            this.macv.IsChanged = IntConstants.Get(740036) != 0;
            this.macv.LabelLength = IntConstants.Get(740040);
            this.macv.LabelText = StringTable.Get(2316168);
            this.macv.Location = new System.Drawing.Point(IntConstants.Get(740044), IntConstants.Get(740048));
            this.macv.Name = StringTable.Get(658609);
            this.macv.Size = new System.Drawing.Size(IntConstants.Get(740052), IntConstants.Get(740056));
            this.macv.TabIndex = IntConstants.Get(740060);
            this.macv.Text = StringTable.Get(2316168);
            this.macv.TextIDLength = IntConstants.Get(740064);
            this.macv.TextNameLength = IntConstants.Get(740068);
            this.macv.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Lookup);
            this.macv.Leave += new System.EventHandler(this.NameID_Leave);

            this.txtInfo6.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo6.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(740072);
            this.txtInfo6.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo6.HelpText = "";
            this.txtInfo6.LabelLength = IntConstants.Get(740076);
            this.txtInfo6.LabelText = StringTable.Get(918282);
            this.txtInfo6.Location = new System.Drawing.Point(IntConstants.Get(740080), IntConstants.Get(740084));
            this.txtInfo6.Name = StringTable.Get(1693761);
            this.txtInfo6.Size = new System.Drawing.Size(IntConstants.Get(740088), IntConstants.Get(740092));
            this.txtInfo6.TabIndex = IntConstants.Get(740096);
            this.txtInfo6.Text = StringTable.Get(918282);

            this.txtInfo7.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo7.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(740100);
            this.txtInfo7.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo7.HelpText = "";
            this.txtInfo7.LabelLength = IntConstants.Get(740104);
            this.txtInfo7.LabelText = StringTable.Get(2316203);
            this.txtInfo7.Location = new System.Drawing.Point(IntConstants.Get(740108), IntConstants.Get(740112));
            this.txtInfo7.Name = StringTable.Get(2316226);
            this.txtInfo7.Size = new System.Drawing.Size(IntConstants.Get(740116), IntConstants.Get(740120));
            this.txtInfo7.TabIndex = IntConstants.Get(740124);
            this.txtInfo7.Text = StringTable.Get(2316203);

            this.cb_tran_code.BackColor = System.Drawing.Color.Transparent;
            this.cb_tran_code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_tran_code.HelpText = "";
            this.cb_tran_code.IsChanged = IntConstants.Get(740128) != 0;
            this.cb_tran_code.LabelLength = IntConstants.Get(740132);
            this.cb_tran_code.LabelText = StringTable.Get(2316251);
            this.cb_tran_code.Location = new System.Drawing.Point(IntConstants.Get(740136), IntConstants.Get(740140));
            this.cb_tran_code.Name = StringTable.Get(2316282);
            this.cb_tran_code.Size = new System.Drawing.Size(IntConstants.Get(740144), IntConstants.Get(740148));
            this.cb_tran_code.TabIndex = IntConstants.Get(740152);
            this.cb_tran_code.Text = StringTable.Get(2316251);
            this.cb_tran_code.ComboChange += new System.EventHandler(this.cb_tran_code_ComboChange);

            this.cb_recoder.BackColor = System.Drawing.Color.Transparent;
            this.cb_recoder.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_recoder.HelpText = "";
            this.cb_recoder.IsChanged = IntConstants.Get(740156) != 0;
            this.cb_recoder.LabelLength = IntConstants.Get(740160);
            this.cb_recoder.LabelText = StringTable.Get(2316323);
            this.cb_recoder.Location = new System.Drawing.Point(IntConstants.Get(740164), IntConstants.Get(740168));
            this.cb_recoder.Name = StringTable.Get(2316354);
            this.cb_recoder.Size = new System.Drawing.Size(IntConstants.Get(740172), IntConstants.Get(740176));
            this.cb_recoder.TabIndex = IntConstants.Get(740180);
            this.cb_recoder.Text = StringTable.Get(2316323);
            this.cb_recoder.ComboChange += new System.EventHandler(this.cb_recoder_ComboChange);

            this.txtma_bpcs.BackColor = System.Drawing.Color.Transparent;
            this.txtma_bpcs.DisplayName = "";
            this.txtma_bpcs.HelpText = "";
            this.txtma_bpcs.IsChanged = IntConstants.Get(740184) != 0;
            this.txtma_bpcs.LabelLength = IntConstants.Get(740188);
            this.txtma_bpcs.LabelText = StringTable.Get(2316397);
            this.txtma_bpcs.Location = new System.Drawing.Point(IntConstants.Get(740192), IntConstants.Get(740196));
            this.txtma_bpcs.Name = StringTable.Get(2316422);
            this.txtma_bpcs.Size = new System.Drawing.Size(IntConstants.Get(740200), IntConstants.Get(740204));
            this.txtma_bpcs.TabIndex = IntConstants.Get(740208);
            this.txtma_bpcs.Text = StringTable.Get(2316397);
            this.txtma_bpcs.TextIDLength = IntConstants.Get(740212);
            this.txtma_bpcs.TextNameLength = IntConstants.Get(740216);
            this.txtma_bpcs.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Lookup);
            this.txtma_bpcs.Leave += new System.EventHandler(this.NameID_Leave);

            this.dteDate1.BackColor = System.Drawing.Color.Transparent;
            this.dteDate1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDate1.HelpText = "";
            this.dteDate1.IsChanged = IntConstants.Get(740220) != 0;
            this.dteDate1.LabelLength = IntConstants.Get(740224);
            this.dteDate1.LabelText = StringTable.Get(2316457);
            this.dteDate1.Location = new System.Drawing.Point(IntConstants.Get(740228), IntConstants.Get(740232));
            this.dteDate1.Name = StringTable.Get(2316482);
            this.dteDate1.Size = new System.Drawing.Size(IntConstants.Get(740236), IntConstants.Get(740240));
            this.dteDate1.TabIndex = IntConstants.Get(740244);
            this.dteDate1.Text = StringTable.Get(2316457);

            this.txtInfo8.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo8.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(740248);
            this.txtInfo8.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo8.HelpText = "";
            this.txtInfo8.LabelLength = IntConstants.Get(740252);
            this.txtInfo8.LabelText = StringTable.Get(8800);
            this.txtInfo8.Location = new System.Drawing.Point(IntConstants.Get(740256), IntConstants.Get(740260));
            this.txtInfo8.Name = StringTable.Get(1250232);
            this.txtInfo8.Size = new System.Drawing.Size(IntConstants.Get(740264), IntConstants.Get(740268));
            this.txtInfo8.TabIndex = IntConstants.Get(740272);
            this.txtInfo8.Text = StringTable.Get(8800);

            this.chkOption.BackColor = System.Drawing.Color.Transparent;
            this.chkOption.HelpText = "";
            this.chkOption.LabelLenght = IntConstants.Get(740276);
            this.chkOption.LabelText = StringTable.Get(2316527);
            this.chkOption.Location = new System.Drawing.Point(IntConstants.Get(740280), IntConstants.Get(740284));
            this.chkOption.Name = StringTable.Get(2316570);
            this.chkOption.Size = new System.Drawing.Size(IntConstants.Get(740288), IntConstants.Get(740292));
            this.chkOption.TabIndex = IntConstants.Get(740296);
            this.chkOption.Text = StringTable.Get(2316527);

            this.nguyengia.BackColor = System.Drawing.Color.Transparent;
            this.nguyengia.HelpText = "";
            this.nguyengia.IsChanged = IntConstants.Get(740300) != 0;
            this.nguyengia.LabelLength = IntConstants.Get(740304);
            this.nguyengia.LabelText = StringTable.Get(2316609);
            this.nguyengia.Location = new System.Drawing.Point(IntConstants.Get(740308), IntConstants.Get(740312));
            this.nguyengia.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740316)));
            this.nguyengia.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740320)));
            this.nguyengia.Name = StringTable.Get(2316630);
            this.nguyengia.Size = new System.Drawing.Size(IntConstants.Get(740324), IntConstants.Get(740328));
            this.nguyengia.TabIndex = IntConstants.Get(740332);
            this.nguyengia.Text = StringTable.Get(2316609);
            this.nguyengia.Leave += new System.EventHandler(this.nguyengia_Leave);

            this.ngay_cap.BackColor = System.Drawing.Color.Transparent;
            this.ngay_cap.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ngay_cap.HelpText = "";
            this.ngay_cap.IsChanged = IntConstants.Get(740336) != 0;
            this.ngay_cap.LabelLength = IntConstants.Get(740340);
            this.ngay_cap.LabelText = StringTable.Get(2316679);
            this.ngay_cap.Location = new System.Drawing.Point(IntConstants.Get(740344), IntConstants.Get(740348));
            this.ngay_cap.Name = StringTable.Get(2316726);
            this.ngay_cap.Size = new System.Drawing.Size(IntConstants.Get(740352), IntConstants.Get(740356));
            this.ngay_cap.TabIndex = IntConstants.Get(740360);
            this.ngay_cap.Text = StringTable.Get(2316679);
            this.ngay_cap.Leave += new System.EventHandler(this.ngay_cap_Leave);

            this.soluongthang.BackColor = System.Drawing.Color.Transparent;
            this.soluongthang.HelpText = "";
            this.soluongthang.IsChanged = IntConstants.Get(740364) != 0;
            this.soluongthang.LabelLength = IntConstants.Get(740368);
            this.soluongthang.LabelText = StringTable.Get(2316761);
            this.soluongthang.Location = new System.Drawing.Point(IntConstants.Get(740372), IntConstants.Get(740376));
            this.soluongthang.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740380)));
            this.soluongthang.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740384)));
            this.soluongthang.Name = StringTable.Get(2316796);
            this.soluongthang.Size = new System.Drawing.Size(IntConstants.Get(740388), IntConstants.Get(740392));
            this.soluongthang.TabIndex = IntConstants.Get(740396);
            this.soluongthang.Text = StringTable.Get(2316761);
            this.soluongthang.Leave += new System.EventHandler(this.soluongthang_Leave);

            this.ngay_huy.BackColor = System.Drawing.Color.Transparent;
            this.ngay_huy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ngay_huy.Enabled = IntConstants.Get(740400) != 0;
            this.ngay_huy.HelpText = "";
            this.ngay_huy.IsChanged = IntConstants.Get(740404) != 0;
            this.ngay_huy.LabelLength = IntConstants.Get(740408);
            this.ngay_huy.LabelText = StringTable.Get(2316821);
            this.ngay_huy.Location = new System.Drawing.Point(IntConstants.Get(740412), IntConstants.Get(740416));
            this.ngay_huy.Name = StringTable.Get(2316856);
            this.ngay_huy.Size = new System.Drawing.Size(IntConstants.Get(740420), IntConstants.Get(740424));
            this.ngay_huy.TabIndex = IntConstants.Get(740428);
            this.ngay_huy.Text = StringTable.Get(2316821);

            this.thangnam.BackColor = System.Drawing.Color.Transparent;
            this.thangnam.Enabled = IntConstants.Get(740432) != 0;
            this.thangnam.HelpText = "";
            this.thangnam.IsChanged = IntConstants.Get(740436) != 0;
            this.thangnam.LabelLength = IntConstants.Get(740440);
            this.thangnam.LabelText = StringTable.Get(2316887);
            this.thangnam.Location = new System.Drawing.Point(IntConstants.Get(740444), IntConstants.Get(740448));
            this.thangnam.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740452)));
            this.thangnam.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740456)));
            this.thangnam.Name = StringTable.Get(2316924);
            this.thangnam.Size = new System.Drawing.Size(IntConstants.Get(740460), IntConstants.Get(740464));
            this.thangnam.TabIndex = IntConstants.Get(740468);
            this.thangnam.Text = StringTable.Get(2316887);

            this.txtInfo9.BackColor = System.Drawing.Color.Transparent;
            this.txtInfo9.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(740472);
            this.txtInfo9.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInfo9.HelpText = "";
            this.txtInfo9.LabelLength = IntConstants.Get(740476);
            this.txtInfo9.LabelText = StringTable.Get(2316947);
            this.txtInfo9.Location = new System.Drawing.Point(IntConstants.Get(740480), IntConstants.Get(740484));
            this.txtInfo9.Name = StringTable.Get(2316976);
            this.txtInfo9.Size = new System.Drawing.Size(IntConstants.Get(740488), IntConstants.Get(740492));
            this.txtInfo9.TabIndex = IntConstants.Get(740496);
            this.txtInfo9.Text = StringTable.Get(2316947);

            this.numValue1.BackColor = System.Drawing.Color.Transparent;
            this.numValue1.HelpText = "";
            this.numValue1.IsChanged = IntConstants.Get(740500) != 0;
            this.numValue1.LabelLength = IntConstants.Get(740504);
            this.numValue1.LabelText = StringTable.Get(22457);
            this.numValue1.Location = new System.Drawing.Point(IntConstants.Get(740508), IntConstants.Get(740512));
            this.numValue1.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740516)));
            this.numValue1.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740520)));
            this.numValue1.Name = StringTable.Get(2298096);
            this.numValue1.Size = new System.Drawing.Size(IntConstants.Get(740524), IntConstants.Get(740528));
            this.numValue1.TabIndex = IntConstants.Get(740532);
            this.numValue1.Text = StringTable.Get(22457);

            this.numValue2.BackColor = System.Drawing.Color.Transparent;
            this.numValue2.HelpText = "";
            this.numValue2.IsChanged = IntConstants.Get(740536) != 0;
            this.numValue2.LabelLength = IntConstants.Get(740540);
            this.numValue2.LabelText = StringTable.Get(2317007);
            this.numValue2.Location = new System.Drawing.Point(IntConstants.Get(740544), IntConstants.Get(740548));
            this.numValue2.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740552)));
            this.numValue2.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740556)));
            this.numValue2.Name = StringTable.Get(2317014);
            this.numValue2.Size = new System.Drawing.Size(IntConstants.Get(740560), IntConstants.Get(740564));
            this.numValue2.TabIndex = IntConstants.Get(740568);
            this.numValue2.Text = StringTable.Get(2317007);

            this.numValue3.BackColor = System.Drawing.Color.Transparent;
            this.numValue3.HelpText = "";
            this.numValue3.IsChanged = IntConstants.Get(740572) != 0;
            this.numValue3.LabelLength = IntConstants.Get(740576);
            this.numValue3.LabelText = StringTable.Get(2317023);
            this.numValue3.Location = new System.Drawing.Point(IntConstants.Get(740580), IntConstants.Get(740584));
            this.numValue3.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740588)));
            this.numValue3.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740592)));
            this.numValue3.Name = StringTable.Get(2317030);
            this.numValue3.Size = new System.Drawing.Size(IntConstants.Get(740596), IntConstants.Get(740600));
            this.numValue3.TabIndex = IntConstants.Get(740604);
            this.numValue3.Text = StringTable.Get(2317023);

            this.numValue4.BackColor = System.Drawing.Color.Transparent;
            this.numValue4.HelpText = "";
            this.numValue4.IsChanged = IntConstants.Get(740608) != 0;
            this.numValue4.LabelLength = IntConstants.Get(740612);
            this.numValue4.LabelText = StringTable.Get(2317039);
            this.numValue4.Location = new System.Drawing.Point(IntConstants.Get(740616), IntConstants.Get(740620));
            this.numValue4.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(740624)));
            this.numValue4.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(740628)));
            this.numValue4.Name = StringTable.Get(2317046);
            this.numValue4.Size = new System.Drawing.Size(IntConstants.Get(740632), IntConstants.Get(740636));
            this.numValue4.TabIndex = IntConstants.Get(740640);
            this.numValue4.Text = StringTable.Get(2317039);

            this.dteDate2.BackColor = System.Drawing.Color.Transparent;
            this.dteDate2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDate2.HelpText = "";
            this.dteDate2.IsChanged = IntConstants.Get(740644) != 0;
            this.dteDate2.LabelLength = IntConstants.Get(740648);
            this.dteDate2.LabelText = StringTable.Get(2317055);
            this.dteDate2.Location = new System.Drawing.Point(IntConstants.Get(740652), IntConstants.Get(740656));
            this.dteDate2.Name = StringTable.Get(2317080);
            this.dteDate2.Size = new System.Drawing.Size(IntConstants.Get(740660), IntConstants.Get(740664));
            this.dteDate2.TabIndex = IntConstants.Get(740668);
            this.dteDate2.Text = StringTable.Get(2317055);

            this.dteDate3.BackColor = System.Drawing.Color.Transparent;
            this.dteDate3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteDate3.HelpText = "";
            this.dteDate3.IsChanged = IntConstants.Get(740672) != 0;
            this.dteDate3.LabelLength = IntConstants.Get(740676);
            this.dteDate3.LabelText = StringTable.Get(2317117);
            this.dteDate3.Location = new System.Drawing.Point(IntConstants.Get(740680), IntConstants.Get(740684));
            this.dteDate3.Name = StringTable.Get(1219808);
            this.dteDate3.Size = new System.Drawing.Size(IntConstants.Get(740688), IntConstants.Get(740692));
            this.dteDate3.TabIndex = IntConstants.Get(740696);
            this.dteDate3.Text = StringTable.Get(2317117);

            this.txtmadv.BackColor = System.Drawing.Color.Transparent;
            this.txtmadv.DisplayName = "";
            this.txtmadv.HelpText = "";
            this.txtmadv.IsChanged = IntConstants.Get(740700) != 0;
            this.txtmadv.LabelLength = IntConstants.Get(740704);
            this.txtmadv.LabelText = StringTable.Get(2317162);
            this.txtmadv.Location = new System.Drawing.Point(IntConstants.Get(740708), IntConstants.Get(740712));
            this.txtmadv.Name = StringTable.Get(22902);
            this.txtmadv.Size = new System.Drawing.Size(IntConstants.Get(740716), IntConstants.Get(740720));
            this.txtmadv.TabIndex = IntConstants.Get(740724);
            this.txtmadv.Text = StringTable.Get(2317162);
            this.txtmadv.TextIDLength = IntConstants.Get(740728);
            this.txtmadv.TextNameLength = IntConstants.Get(740732);
            this.txtmadv.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Lookup);
            this.txtmadv.Leave += new System.EventHandler(this.NameID_Leave);

            this.cb_loai.BackColor = System.Drawing.Color.Transparent;
            this.cb_loai.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cb_loai.HelpText = "";
            this.cb_loai.IsChanged = IntConstants.Get(740736) != 0;
            this.cb_loai.LabelLength = IntConstants.Get(740740);
            this.cb_loai.LabelText = StringTable.Get(22653);
            this.cb_loai.Location = new System.Drawing.Point(IntConstants.Get(740744), IntConstants.Get(740748));
            this.cb_loai.Name = StringTable.Get(2317199);
            this.cb_loai.Size = new System.Drawing.Size(IntConstants.Get(740752), IntConstants.Get(740756));
            this.cb_loai.TabIndex = IntConstants.Get(740760);
            this.cb_loai.Text = StringTable.Get(22653);

            this.txtma_hdcb.BackColor = System.Drawing.Color.Transparent;
            this.txtma_hdcb.DisplayName = "";
            this.txtma_hdcb.HelpText = "";
            this.txtma_hdcb.IsChanged = IntConstants.Get(740764) != 0;
            this.txtma_hdcb.LabelLength = IntConstants.Get(740768);
            this.txtma_hdcb.LabelText = StringTable.Get(2317226);
            this.txtma_hdcb.Location = new System.Drawing.Point(IntConstants.Get(740772), IntConstants.Get(740776));
            this.txtma_hdcb.Name = StringTable.Get(2317241);
            this.txtma_hdcb.Size = new System.Drawing.Size(IntConstants.Get(740780), IntConstants.Get(740784));
            this.txtma_hdcb.TabIndex = IntConstants.Get(740788);
            this.txtma_hdcb.Text = StringTable.Get(2317226);
            this.txtma_hdcb.TextIDLength = IntConstants.Get(740792);
            this.txtma_hdcb.TextNameLength = IntConstants.Get(740796);
            this.txtma_hdcb.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Lookup);
            this.txtma_hdcb.Leave += new System.EventHandler(this.NameID_Leave);

            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(740800), IntConstants.FloatResources(740804));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(740808);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(740812), IntConstants.Get(740816));
            this.Name = StringTable.Get(2317280);
            this.Text = StringTable.Get(2317280);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(IntConstants.Get(740820) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(IntConstants.Get(740824) != 0);
            this.ResumeLayout(IntConstants.Get(740828) != 0);
        }
    }
}
