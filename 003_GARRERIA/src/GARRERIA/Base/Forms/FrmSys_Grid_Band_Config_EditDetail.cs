/*
 * An edit form for a single grid band configuration record tied to one form name. The constructor
 * sets the record's context, builds the data object filtered by that form name, creates the
 * controls and binds each to a column of the data object's table. It then fills the combo lists
 * and either starts a new record or loads an existing one by id. The button hands the caller's
 * grid columns to a column picker and writes the picked values, comma-joined, into a bound text
 * field. Sizes, captions and limits are read through EmbeddedDataReader and StringTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CastHelpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using BU = GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
	public class FrmSys_Grid_Band_Config_EditDetail : FrmDataEditDetail
	{
        /// <summary>
        /// The same object as DataObject, cast to its concrete type, so setting FilterValue on it
        /// changes the table the form edits.
        /// </summary>
        private GridBandConfigTable gridBandTable;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom GARRERIATextCompare1;
        private GARRERIACheckCom GARRERIAChkCreateNew;
        private GARRERIAButton FTSbtnSelectCol;
        private GARRERIATextCom GARRERIATextCompare3;
        private GARRERIANumericCom GARRERIANumericTextBox1;
        private GARRERIAComboCom GARRERIACbbszSummaryMethod;
        private GARRERIAComboCom GARRERIACbpAlignment;
        private GARRERIAComboCom GARRERIACbpRight;
        private GARRERIACheckCom GARRERIAChkInvisible;
        private GARRERIAColorCom GARRERIAColorColor1;
        private GARRERIANumericCom GARRERIANumericTextBox3;
        private GARRERIACheckCom GARRERIAChkBand;
        private GARRERIAComboCom GARRERIACbpWidth;
        private GARRERIATextCom GARRERIATextCompare2;
        private GARRERIANumericCom GARRERIANumeGroupDistance;
        private GARRERIAComboCom GARRERIACbItemDisplay;
        /// <summary>
        /// Columns supplied by the caller; they are not read here, only passed on to the column
        /// picker.
        /// </summary>
        private List<GridColumn> listGridColumns = new List<GridColumn>();
        /// <summary>
        /// Both the table's filter value and an argument to the column picker; it must be assigned
        /// before LoadData runs.
        /// </summary>
        private string formName = "";

        #region Constructors, Destructors
        /// <summary>
        /// Order matters: formName is stored before LoadData so the filter gets it. LoadData and
        /// InitializeComponent both precede BinControls, which needs DataObject's DataSet and the
        /// created controls.
        /// </summary>
        public FrmSys_Grid_Band_Config_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition, string formName, List<GridColumn> listCol)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            this.formName = formName;
            listGridColumns = listCol;

            LoadData();              
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            // A new form starts a blank record through the base class; otherwise the row matching
            // IdValue is loaded into the bound DataSet.
            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
            }
        }

        /// <summary>
        /// Releases the designer component container when one exists, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Common data functions for database
        public override void LoadData()
        {            
            DataObject = new GridBandConfigTable(GARRERIAMain, EmbeddedDataReader.ReadInt32(93924) != 0);
            gridBandTable = CastTargetCaster.ToCastTarget(DataObject);

            // Narrows the table to rows for this form name; it is empty if LoadData is called
            // before the constructor sets the name.
            gridBandTable.FilterValue = formName;
        }

        public override void BinControls()
        {
            // Each binding ties a control's EditValue to one column of the current table row, so
            // user edits flow back into DataObject.DataSet. Every column name must exist in
            // DataObject.TableName or the binding fails.
            GARRERIATextCompare1.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".group_caption");
            GARRERIATextCompare2.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".columns");
            GARRERIACbpWidth.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".width");
            GARRERIAChkBand.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".convert_to_band");
            GARRERIANumericTextBox3.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".index");
            GARRERIAColorColor1.ColorEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".color");
            GARRERIAChkInvisible.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".invisible");
            GARRERIACbpRight.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".appearance_header_alignment_horzalignment");
            GARRERIACbpAlignment.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".appearance_cell_alignment_horzalignment");
            GARRERIACbbszSummaryMethod.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".summary_summarytype");
            GARRERIANumericTextBox1.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".tableindex");
            GARRERIATextCompare3.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_CAPTION_NOTTRANSLATE");
            GARRERIAChkCreateNew.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CREATE_GROUP_NEW");
            GARRERIANumeGroupDistance.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".GROUP_DISTANCE");
            GARRERIACbItemDisplay.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".itemdisplay");
        }

        public override void SetControls()
        {
            // Fills the combo item lists from static GridBandConfigTable helpers after binding, so
            // bound values are shown against these items.
            GARRERIACbpWidth.Set(GridBandConfigTable.GetFontFamilyItems());
            GARRERIACbpRight.Set(GridBandConfigTable.GetHorzAlignmentItems());
            GARRERIACbpAlignment.Set(GridBandConfigTable.GetVertAlignmentItems());
            GARRERIACbbszSummaryMethod.Set(GridBandConfigTable.GetWordWrapItems());
            GARRERIACbItemDisplay.Set(GridBandConfigTable.GetFixedStyleItems());
            // Lets the bound index field accept values with three decimal places.
            GARRERIANumericTextBox3.SetDecimalPlace(3);
        }

        /// <summary>
        /// Passes straight through to the base layout load, with no added behaviour.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        #endregion

        #region Events
        private void FTSbtnSelectCol_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker needs the group caption first; with an empty caption the user only
                // gets an info message.
                if (!string.IsNullOrEmpty(GARRERIATextCompare1.Textbox.EditValue.ToString())) //选择基础表
                {
                    FrmSelectGridColumn form = new FrmSelectGridColumn(GARRERIAMain, formName,
                                                                       GARRERIATextCompare1.Textbox.EditValue.ToString(),
                                                                       listGridColumns,
                                                                       GARRERIATextCompare3.Textbox.EditValue.ToString());
                    // Modal with this form as owner, so the editor waits until the picker closes.
                    DialogResult dr = form.ShowDialog(this);                    
                    if (form.DialogResult == DialogResult.OK)
                    {
                        // Takes one column from each returned row, trims it and joins with commas;
                        // rows holding "A " and "B" give "A,B". The target text box is bound to
                        // GROUP_CAPTION_NOTTRANSLATE, so the result goes into that field.
                        GARRERIATextCompare3.Textbox.EditValue = string.Join(",", form.retRows.Select(m => m[StringTable.ReadInternedString(330975)].ToString().Trim()));
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SelectBaseTable", "MsgInfos"));
                }
            }
            catch (Exception exception)
            {
                // Any failure, including one in building or showing the picker, goes to the shared
                // exception manager instead of leaving the handler.
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Creates every control, adds it to palMain, sets its label, position, size and tab order,
        /// and hooks the button's click handler. Layout is suspended while this runs and resumed at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            GARRERIATextCompare1 = new GARRERIATextCom();
            GARRERIATextCompare2 = new GARRERIATextCom();
            GARRERIACbpWidth = new GARRERIAComboCom();
            GARRERIAChkBand = new GARRERIACheckCom();
            GARRERIANumericTextBox3 = new GARRERIANumericCom();
            GARRERIAColorColor1 = new GARRERIAColorCom();
            GARRERIAChkInvisible = new GARRERIACheckCom();
            GARRERIACbpRight = new GARRERIAComboCom();
            GARRERIACbpAlignment = new GARRERIAComboCom();
            GARRERIACbbszSummaryMethod = new GARRERIAComboCom();
            GARRERIANumericTextBox1 = new GARRERIANumericCom();
            GARRERIATextCompare3 = new GARRERIATextCom();
            FTSbtnSelectCol = new GARRERIAButton();
            GARRERIAChkCreateNew = new GARRERIACheckCom();
            GARRERIANumeGroupDistance = new GARRERIANumericCom();
            GARRERIACbItemDisplay = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            SuspendLayout();

            toolbar.Size = new Size(EmbeddedDataReader.ReadInt32(93936), EmbeddedDataReader.ReadInt32(93940));

            palMain.Controls.Add(GARRERIATextCompare1);
            palMain.Controls.Add(GARRERIATextCompare2);
            palMain.Controls.Add(GARRERIANumeGroupDistance);
            palMain.Controls.Add(GARRERIAChkBand);
            palMain.Controls.Add(GARRERIACbpWidth);
            palMain.Controls.Add(GARRERIANumericTextBox3);
            palMain.Controls.Add(GARRERIAColorColor1);
            palMain.Controls.Add(GARRERIAChkInvisible);
            palMain.Controls.Add(GARRERIACbpRight);
            palMain.Controls.Add(GARRERIACbpAlignment);
            palMain.Controls.Add(GARRERIANumericTextBox1);
            palMain.Controls.Add(GARRERIACbbszSummaryMethod);
            palMain.Controls.Add(GARRERIATextCompare3);
            palMain.Controls.Add(FTSbtnSelectCol);
            palMain.Controls.Add(GARRERIAChkCreateNew);
            palMain.Controls.Add(GARRERIACbItemDisplay);
            palMain.Size = new Size(EmbeddedDataReader.ReadInt32(93944), EmbeddedDataReader.ReadInt32(93948));

            GARRERIATextCompare1.CharacterCasing = (CharacterCasing)EmbeddedDataReader.ReadInt32(93952);
            GARRERIATextCompare1.DisableBackColor = Color.WhiteSmoke;
            GARRERIATextCompare1.HelpText = "";
            GARRERIATextCompare1.LabelLength = EmbeddedDataReader.ReadInt32(93956);
            GARRERIATextCompare1.LabelText = StringTable.ReadInternedString(331642);
            GARRERIATextCompare1.Location = new Point(EmbeddedDataReader.ReadInt32(93960), EmbeddedDataReader.ReadInt32(93964));
            GARRERIATextCompare1.Name = StringTable.ReadInternedString(331675);
            GARRERIATextCompare1.Size = new Size(EmbeddedDataReader.ReadInt32(93968), EmbeddedDataReader.ReadInt32(93972));
            GARRERIATextCompare1.TabIndex = EmbeddedDataReader.ReadInt32(93976);
            GARRERIATextCompare1.Text = StringTable.ReadInternedString(331642);

            GARRERIATextCompare2.CharacterCasing = (CharacterCasing)EmbeddedDataReader.ReadInt32(93980);
            GARRERIATextCompare2.DisableBackColor = Color.WhiteSmoke;
            GARRERIATextCompare2.HelpText = "";
            GARRERIATextCompare2.LabelLength = EmbeddedDataReader.ReadInt32(93984);
            GARRERIATextCompare2.LabelText = StringTable.ReadInternedString(331696);
            GARRERIATextCompare2.Location = new Point(EmbeddedDataReader.ReadInt32(93988), EmbeddedDataReader.ReadInt32(93992));
            GARRERIATextCompare2.Name = StringTable.ReadInternedString(331723);
            GARRERIATextCompare2.Size = new Size(EmbeddedDataReader.ReadInt32(93996), EmbeddedDataReader.ReadInt32(94000));
            GARRERIATextCompare2.TabIndex = EmbeddedDataReader.ReadInt32(94004);
            GARRERIATextCompare2.Text = StringTable.ReadInternedString(331696);

            GARRERIACbpWidth.DisableBackColor = Color.WhiteSmoke;
            GARRERIACbpWidth.HelpText = "";
            GARRERIACbpWidth.IsChanged = EmbeddedDataReader.ReadInt32(94008) != 0;
            GARRERIACbpWidth.LabelLength = EmbeddedDataReader.ReadInt32(94012);
            GARRERIACbpWidth.LabelText = StringTable.ReadInternedString(331748);
            GARRERIACbpWidth.Location = new Point(EmbeddedDataReader.ReadInt32(94016), EmbeddedDataReader.ReadInt32(94020));
            GARRERIACbpWidth.Name = StringTable.ReadInternedString(331769);
            GARRERIACbpWidth.Size = new Size(EmbeddedDataReader.ReadInt32(94024), EmbeddedDataReader.ReadInt32(94028));
            GARRERIACbpWidth.TabIndex = EmbeddedDataReader.ReadInt32(94032);
            GARRERIACbpWidth.Text = StringTable.ReadInternedString(331748);

            GARRERIAChkBand.HelpText = "";
            GARRERIAChkBand.LabelLenght = EmbeddedDataReader.ReadInt32(94036);
            GARRERIAChkBand.LabelText = StringTable.ReadInternedString(331784);
            GARRERIAChkBand.Location = new Point(EmbeddedDataReader.ReadInt32(94040), EmbeddedDataReader.ReadInt32(94044));
            GARRERIAChkBand.Name = StringTable.ReadInternedString(331811);
            GARRERIAChkBand.Size = new Size(EmbeddedDataReader.ReadInt32(94048), EmbeddedDataReader.ReadInt32(94052));
            GARRERIAChkBand.TabIndex = EmbeddedDataReader.ReadInt32(94056);
            GARRERIAChkBand.Text = StringTable.ReadInternedString(331784);

            GARRERIANumericTextBox3.HelpText = "";
            GARRERIANumericTextBox3.IsChanged = EmbeddedDataReader.ReadInt32(94060) != 0;
            GARRERIANumericTextBox3.LabelLength = EmbeddedDataReader.ReadInt32(94064);
            GARRERIANumericTextBox3.LabelText = StringTable.ReadInternedString(331834);
            GARRERIANumericTextBox3.Location = new Point(EmbeddedDataReader.ReadInt32(94068), EmbeddedDataReader.ReadInt32(94072));
            GARRERIANumericTextBox3.Max = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94076)));
            GARRERIANumericTextBox3.Min = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94080)));
            GARRERIANumericTextBox3.Name = StringTable.ReadInternedString(331849);
            GARRERIANumericTextBox3.Size = new Size(EmbeddedDataReader.ReadInt32(94084), EmbeddedDataReader.ReadInt32(94088));
            GARRERIANumericTextBox3.TabIndex = EmbeddedDataReader.ReadInt32(94092);
            GARRERIANumericTextBox3.Text = StringTable.ReadInternedString(331834);

            GARRERIAColorColor1.IsChanged = EmbeddedDataReader.ReadInt32(94096) != 0;
            GARRERIAColorColor1.LabelLength = EmbeddedDataReader.ReadInt32(94100);
            GARRERIAColorColor1.LabelText = StringTable.ReadInternedString(331874);
            GARRERIAColorColor1.Location = new Point(EmbeddedDataReader.ReadInt32(94104), EmbeddedDataReader.ReadInt32(94108));
            GARRERIAColorColor1.Name = StringTable.ReadInternedString(331891);
            GARRERIAColorColor1.Size = new Size(EmbeddedDataReader.ReadInt32(94112), EmbeddedDataReader.ReadInt32(94116));
            GARRERIAColorColor1.TabIndex = EmbeddedDataReader.ReadInt32(94120);
            GARRERIAColorColor1.Text = StringTable.ReadInternedString(331874);

            GARRERIAChkInvisible.HelpText = "";
            GARRERIAChkInvisible.LabelLenght = EmbeddedDataReader.ReadInt32(94124);
            GARRERIAChkInvisible.LabelText = StringTable.ReadInternedString(331918);
            GARRERIAChkInvisible.Location = new Point(EmbeddedDataReader.ReadInt32(94128), EmbeddedDataReader.ReadInt32(94132));
            GARRERIAChkInvisible.Name = StringTable.ReadInternedString(331961);
            GARRERIAChkInvisible.Size = new Size(EmbeddedDataReader.ReadInt32(94136), EmbeddedDataReader.ReadInt32(94140));
            GARRERIAChkInvisible.TabIndex = EmbeddedDataReader.ReadInt32(94144);
            GARRERIAChkInvisible.Text = StringTable.ReadInternedString(331918);

            GARRERIACbpRight.DisableBackColor = Color.WhiteSmoke;
            GARRERIACbpRight.HelpText = "";
            GARRERIACbpRight.IsChanged = EmbeddedDataReader.ReadInt32(94148) != 0;
            GARRERIACbpRight.LabelLength = EmbeddedDataReader.ReadInt32(94152);
            GARRERIACbpRight.LabelText = StringTable.ReadInternedString(331998);
            GARRERIACbpRight.Location = new Point(EmbeddedDataReader.ReadInt32(94156), EmbeddedDataReader.ReadInt32(94160));
            GARRERIACbpRight.Name = StringTable.ReadInternedString(332019);
            GARRERIACbpRight.Size = new Size(EmbeddedDataReader.ReadInt32(94164), EmbeddedDataReader.ReadInt32(94168));
            GARRERIACbpRight.TabIndex = EmbeddedDataReader.ReadInt32(94172);
            GARRERIACbpRight.Text = StringTable.ReadInternedString(331998);

            GARRERIACbpAlignment.DisableBackColor = Color.WhiteSmoke;
            GARRERIACbpAlignment.HelpText = "";
            GARRERIACbpAlignment.IsChanged = EmbeddedDataReader.ReadInt32(94176) != 0;
            GARRERIACbpAlignment.LabelLength = EmbeddedDataReader.ReadInt32(94180);
            GARRERIACbpAlignment.LabelText = StringTable.ReadInternedString(332048);
            GARRERIACbpAlignment.Location = new Point(EmbeddedDataReader.ReadInt32(94184), EmbeddedDataReader.ReadInt32(94188));
            GARRERIACbpAlignment.Name = StringTable.ReadInternedString(332065);
            GARRERIACbpAlignment.Size = new Size(EmbeddedDataReader.ReadInt32(94192), EmbeddedDataReader.ReadInt32(94196));
            GARRERIACbpAlignment.TabIndex = EmbeddedDataReader.ReadInt32(94200);
            GARRERIACbpAlignment.Text = StringTable.ReadInternedString(332048);

            GARRERIACbbszSummaryMethod.DisableBackColor = Color.WhiteSmoke;
            GARRERIACbbszSummaryMethod.HelpText = "";
            GARRERIACbbszSummaryMethod.IsChanged = EmbeddedDataReader.ReadInt32(94204) != 0;
            GARRERIACbbszSummaryMethod.LabelLength = EmbeddedDataReader.ReadInt32(94208);
            GARRERIACbbszSummaryMethod.LabelText = StringTable.ReadInternedString(332094);
            GARRERIACbbszSummaryMethod.Location = new Point(EmbeddedDataReader.ReadInt32(94212), EmbeddedDataReader.ReadInt32(94216));
            GARRERIACbbszSummaryMethod.Name = StringTable.ReadInternedString(332121);
            GARRERIACbbszSummaryMethod.Size = new Size(EmbeddedDataReader.ReadInt32(94220), EmbeddedDataReader.ReadInt32(94224));
            GARRERIACbbszSummaryMethod.TabIndex = EmbeddedDataReader.ReadInt32(94228);
            GARRERIACbbszSummaryMethod.Text = StringTable.ReadInternedString(332094);

            GARRERIANumericTextBox1.HelpText = "";
            GARRERIANumericTextBox1.IsChanged = EmbeddedDataReader.ReadInt32(94232) != 0;
            GARRERIANumericTextBox1.LabelLength = EmbeddedDataReader.ReadInt32(94236);
            GARRERIANumericTextBox1.LabelText = StringTable.ReadInternedString(332146);
            GARRERIANumericTextBox1.Location = new Point(EmbeddedDataReader.ReadInt32(94240), EmbeddedDataReader.ReadInt32(94244));
            GARRERIANumericTextBox1.Max = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94248)));
            GARRERIANumericTextBox1.Min = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94252)));
            GARRERIANumericTextBox1.Name = StringTable.ReadInternedString(332171);
            GARRERIANumericTextBox1.Size = new Size(EmbeddedDataReader.ReadInt32(94256), EmbeddedDataReader.ReadInt32(94260));
            GARRERIANumericTextBox1.TabIndex = EmbeddedDataReader.ReadInt32(94264);
            GARRERIANumericTextBox1.Text = StringTable.ReadInternedString(332146);

            GARRERIATextCompare3.CharacterCasing = (CharacterCasing)EmbeddedDataReader.ReadInt32(94268);
            GARRERIATextCompare3.DisableBackColor = Color.WhiteSmoke;
            GARRERIATextCompare3.HelpText = "";
            GARRERIATextCompare3.LabelLength = EmbeddedDataReader.ReadInt32(94272);
            GARRERIATextCompare3.LabelText = StringTable.ReadInternedString(332188);
            GARRERIATextCompare3.Location = new Point(EmbeddedDataReader.ReadInt32(94276), EmbeddedDataReader.ReadInt32(94280));
            GARRERIATextCompare3.Name = StringTable.ReadInternedString(332225);
            GARRERIATextCompare3.Size = new Size(EmbeddedDataReader.ReadInt32(94284), EmbeddedDataReader.ReadInt32(94288));
            GARRERIATextCompare3.TabIndex = EmbeddedDataReader.ReadInt32(94292);
            GARRERIATextCompare3.Text = StringTable.ReadInternedString(332188);

            FTSbtnSelectCol.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(94296) != 0;
            FTSbtnSelectCol.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(94300);
            FTSbtnSelectCol.HelpText = "";
            FTSbtnSelectCol.Location = new Point(EmbeddedDataReader.ReadInt32(94304), EmbeddedDataReader.ReadInt32(94308));
            FTSbtnSelectCol.Name = StringTable.ReadInternedString(332254);
            FTSbtnSelectCol.Size = new Size(EmbeddedDataReader.ReadInt32(94312), EmbeddedDataReader.ReadInt32(94316));
            FTSbtnSelectCol.TabIndex = EmbeddedDataReader.ReadInt32(94320);
            FTSbtnSelectCol.Text = StringTable.ReadInternedString(87125);
            FTSbtnSelectCol.Click += new EventHandler(FTSbtnSelectCol_Click);

            GARRERIAChkCreateNew.HelpText = "";
            GARRERIAChkCreateNew.LabelLenght = EmbeddedDataReader.ReadInt32(94324);
            GARRERIAChkCreateNew.LabelText = StringTable.ReadInternedString(92911);
            GARRERIAChkCreateNew.Location = new Point(EmbeddedDataReader.ReadInt32(94328), EmbeddedDataReader.ReadInt32(94332));
            GARRERIAChkCreateNew.Name = StringTable.ReadInternedString(332289);
            GARRERIAChkCreateNew.Size = new Size(EmbeddedDataReader.ReadInt32(94336), EmbeddedDataReader.ReadInt32(94340));
            GARRERIAChkCreateNew.TabIndex = EmbeddedDataReader.ReadInt32(94344);
            GARRERIAChkCreateNew.Text = StringTable.ReadInternedString(92911);

            GARRERIANumeGroupDistance.HelpText = "";
            GARRERIANumeGroupDistance.IsChanged = EmbeddedDataReader.ReadInt32(94348) != 0;
            GARRERIANumeGroupDistance.LabelLength = EmbeddedDataReader.ReadInt32(94352);
            GARRERIANumeGroupDistance.LabelText = StringTable.ReadInternedString(332308);
            GARRERIANumeGroupDistance.Location = new Point(EmbeddedDataReader.ReadInt32(94356), EmbeddedDataReader.ReadInt32(94360));
            GARRERIANumeGroupDistance.Max = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94364)));
            GARRERIANumeGroupDistance.Min = new decimal(IntArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(94368)));
            GARRERIANumeGroupDistance.Name = StringTable.ReadInternedString(332341);
            GARRERIANumeGroupDistance.Size = new Size(EmbeddedDataReader.ReadInt32(94372), EmbeddedDataReader.ReadInt32(94376));
            GARRERIANumeGroupDistance.TabIndex = EmbeddedDataReader.ReadInt32(94380);
            GARRERIANumeGroupDistance.Text = StringTable.ReadInternedString(332308);

            GARRERIACbItemDisplay.DisableBackColor = Color.WhiteSmoke;
            GARRERIACbItemDisplay.HelpText = "";
            GARRERIACbItemDisplay.IsChanged = EmbeddedDataReader.ReadInt32(94384) != 0;
            GARRERIACbItemDisplay.LabelLength = EmbeddedDataReader.ReadInt32(94388);
            GARRERIACbItemDisplay.LabelText = StringTable.ReadInternedString(332368);
            GARRERIACbItemDisplay.Location = new Point(EmbeddedDataReader.ReadInt32(94392), EmbeddedDataReader.ReadInt32(94396));
            GARRERIACbItemDisplay.Name = StringTable.ReadInternedString(332395);
            GARRERIACbItemDisplay.Size = new Size(EmbeddedDataReader.ReadInt32(94400), EmbeddedDataReader.ReadInt32(94404));
            GARRERIACbItemDisplay.TabIndex = EmbeddedDataReader.ReadInt32(94408);
            GARRERIACbItemDisplay.Text = StringTable.ReadInternedString(332368);

            AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(94412), EmbeddedDataReader.ReadSingle(94416));
            AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(94420);
            ClientSize = new Size(EmbeddedDataReader.ReadInt32(94424), EmbeddedDataReader.ReadInt32(94428));
            Name = StringTable.ReadInternedString(332424);
            Text = StringTable.ReadInternedString(332424);
            ((System.ComponentModel.ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(EmbeddedDataReader.ReadInt32(94432) != 0);
            ResumeLayout(EmbeddedDataReader.ReadInt32(94436) != 0);
        }
        #endregion
    }
}
