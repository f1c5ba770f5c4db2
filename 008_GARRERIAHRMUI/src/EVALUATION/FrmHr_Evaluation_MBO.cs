/*
 * Hosts an evaluation screen that embeds three child forms in group boxes: an employee selector
 * built in the constructor, and qualification and rule edit lists built when the view button is
 * clicked. The toolbar's ItemClick handler dispatches by item name to save, save and close,
 * reload, clear and reload, or close. Saving walks the two edit lists, which live in fields and
 * stay null until something creates them. Reloading closes, disposes and nulls both lists, so the
 * next view click rebuilds them. The employee control's ID and date range decide what the lists
 * load.
 */
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.EVALUATION
{
    public class FrmHr_Evaluation_MBO : GARRERIA.Base.Forms.GARRERIAForm
    {
        #region Fields

        /// <summary>
        /// Employee given by the caller; only the clear-and-reload path uses it, to build missing
        /// edit lists, while viewing uses the ID chosen in the employee control.
        /// </summary>
        private string employee_id = string.Empty;
        private GARRERIAMain garreriaMain;
        private bool IsDialog;
        private FrmHr_Employee_Control pFrmHr_Employee_Control;
        /// <summary>
        /// Null until a view or a clear-and-reload creates it, and reset to null by RefreshData, so
        /// every use checks for null first.
        /// </summary>
        private FrmHr_Employee_Qualification_EditList pFrmHr_Employee_Qualification_EditList;
        private FrmHr_Employee_Rules_EditList pFrmHr_Employee_Rules_EditList;
        /// <summary>
        /// When true, each embedded group box gets its Enabled flag set from a constant right after
        /// its form is shown.
        /// </summary>
        private bool pReadOnly;

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Forms.GARRERIAEditFormToolbar editFormToolbar;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAGroupBox cadSearch;
        private GARRERIAGroupBox cadq;
        private GARRERIAGroupBox cadRules;
        private GARRERIAGroupBox cadempControl;
        private SplitContainer splitContainer;
        private GARRERIANumericCom numValue1;
        private GARRERIANumericCom numValue2;
        private GARRERIANumericCom numValue3;
        private GARRERIAButton btnView;

        #endregion Fields

        #region Constructors

        public FrmHr_Evaluation_MBO(GARRERIAMain garreriaMain, string employee_id, bool isdlg)
        {
            this.employee_id = employee_id;
            this.garreriaMain = garreriaMain;
            this.IsDialog = isdlg;
            // Must run before ShowUC, because it creates cadempControl, the box that hosts the
            // employee form.
            this.InitializeComponent();

            if (pFrmHr_Employee_Control == null)
            {
                // The same StringTable entry is compared against Employee_ID in
                // TxtEmployee_EditValueChanged, so an Employee_ID equal to it is rejected like an
                // empty one.
                pFrmHr_Employee_Control = new FrmHr_Employee_Control(this.garreriaMain, StringTable.Get(1259616), IntConstants.Get(468288) != 0, IntConstants.Get(468292) != 0);
                ShowUC(pFrmHr_Employee_Control, cadempControl);
                if (pReadOnly)
                {
                    cadempControl.Enabled = IntConstants.Get(468296) != 0;
                }
            }
        }

        #endregion Constructors

        #region Properties

        public string ORGANIZATION_ID { get; set; } = String.Empty;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Compares e.Name with table entries in turn; the first match wins and an unmatched name
        /// does nothing. Any exception from a branch, including the GARRERIAException rethrown by
        /// CheckUpdateChild, goes to the exception manager, so the info message after a save
        /// appears only if both UpdateData calls returned.
        /// </summary>
        private void BarManagerUtil_ItemClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                string name = e.Name;
                if (name == StringTable.Get(292971))
                {
                    cancel();
                }
                else if (name == StringTable.Get(941195))
                {
                    CheckUpdateChild();
                    GARRERIAMessageBox.ShowInfoMessage(garreriaMain.MsgManager.Localize(StringTable.Get(57620)));
                }
                else if (name == StringTable.Get(941204))
                {
                    ConfirmSaveAndCancel();
                }
                else if (name == StringTable.Get(941223))
                {
                    // Calls this form's private Refresh, which disposes both lists without saving
                    // them.
                    Refresh();
                    GARRERIAMessageBox.ShowInfoMessage(garreriaMain.MsgManager.Localize(StringTable.Get(57620)));
                }
                else if (name == StringTable.Get(941238))
                {
                    ConfirmSaveRefesh();
                }
            }
            catch (GARRERIAException ex)
            {
                garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only the DialogResult value depends on IsDialog; Close runs in both cases.
        /// </summary>
        private void cancel()
        {
            if (IsDialog)
            {
                this.DialogResult = (DialogResult)IntConstants.Get(467684);
            }
            else
            {
                this.DialogResult = (DialogResult)IntConstants.Get(467688);
            }
            this.Close();
        }

        /// <summary>
        /// Rules are saved before qualifications; a GARRERIAException is rethrown to the caller,
        /// which hands it to the exception manager.
        /// </summary>
        private void CheckUpdateChild()
        {
            try
            {
                if (pFrmHr_Employee_Rules_EditList != null)
                    pFrmHr_Employee_Rules_EditList.pHr_Employee_Rules.UpdateData();
                if (pFrmHr_Employee_Qualification_EditList != null)
                    pFrmHr_Employee_Qualification_EditList.pHr_Employee_Qualification.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saving comes first; if CheckUpdateChild throws, cancel is skipped and the form stays
        /// open.
        /// </summary>
        private void ConfirmSaveAndCancel()
        {
            CheckUpdateChild();
            cancel();
        }

        /// <summary>
        /// Acts only when the yes/no answer, cast to int, equals the constant. A missing list is
        /// created from the constructor's employee_id just to call DeleteAllRecord and is never
        /// passed to ShowUC. RefreshData then closes and disposes both lists, so the user must
        /// click view again to see data.
        /// </summary>
        private void ConfirmSaveRefesh()
        {
            try
            {
                if ((int)GARRERIAMessageBox.ShowYesNoMessage(garreriaMain.MsgManager.Localize(StringTable.Get(936320))) == IntConstants.Get(467692))
                {
                    if (pFrmHr_Employee_Rules_EditList == null)
                    {
                        pFrmHr_Employee_Rules_EditList = new FrmHr_Employee_Rules_EditList(garreriaMain, this.employee_id, IntConstants.Get(467696) != 0, IntConstants.Get(467700) != 0);
                    }
                    pFrmHr_Employee_Rules_EditList.DeleteAllRecord();
                    if (pFrmHr_Employee_Qualification_EditList == null)
                    {
                        pFrmHr_Employee_Qualification_EditList = new FrmHr_Employee_Qualification_EditList(garreriaMain, this.employee_id, IntConstants.Get(467704) != 0, IntConstants.Get(467708) != 0);
                    }
                    pFrmHr_Employee_Qualification_EditList.DeleteAllRecord();
                    RefreshData();
                }
            }
            catch (GARRERIAException ex)
            {
                garreriaMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                garreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// ReloadPop only nulls its own parameter, which leaves the caller's field as it was. The
        /// assignments after each call are what make later null checks rebuild the lists. The
        /// qualification list is released before the rules list.
        /// </summary>
        private void RefreshData()
        {
            ReloadPop(pFrmHr_Employee_Qualification_EditList);
            pFrmHr_Employee_Qualification_EditList = null;
            ReloadPop(pFrmHr_Employee_Rules_EditList);
            pFrmHr_Employee_Rules_EditList = null;
        }

        private void Refresh()
        {
            RefreshData();
        }

        /// <summary>
        /// A null form is ignored; otherwise the form is closed and then disposed.
        /// </summary>
        private void ReloadPop(Form frm)
        {
            if (frm != null)
            {
                frm.Close();
                frm.Dispose();
                frm = null;
            }
        }

        /// <summary>
        /// The embedded form takes its size from the group box's client area before it is docked
        /// and parented. A null form leaves the box empty.
        /// </summary>
        private void ShowUC(Form frm, GARRERIAGroupBox garreRiaShadowPanel)
        {
            if (frm != null)
            {
                // Set properties
                frm.Location = new System.Drawing.Point(IntConstants.Get(467712), IntConstants.Get(467716));
                frm.TopLevel = IntConstants.Get(467720) != 0;
                frm.TopMost = IntConstants.Get(467724) != 0;
                frm.ControlBox = IntConstants.Get(467728) != 0;
                frm.FormBorderStyle = (FormBorderStyle)IntConstants.Get(467732);
                frm.StartPosition = (FormStartPosition)IntConstants.Get(467736);
                frm.Size = garreRiaShadowPanel.ClientSize;
                frm.Dock = (DockStyle)IntConstants.Get(467740);
                frm.Parent = garreRiaShadowPanel;
                frm.AutoScroll = IntConstants.Get(467744) != 0;
                frm.Visible = IntConstants.Get(467748) != 0;
            }
        }

        /// <summary>
        /// Runs on btnView's Click. Three guards must pass: a non-empty Employee_ID, one not equal
        /// to the entry used at construction, and start and end dates that differ. Any failure
        /// falls through to the info message, while success returns early. Example: with Start_date
        /// equal to End_date, Compare gives 0, so the message shows and neither list changes.
        /// </summary>
        private void TxtEmployee_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (pFrmHr_Employee_Control.Employee_ID != string.Empty)
                {
                    if (pFrmHr_Employee_Control.Employee_ID != StringTable.Get(1259616))
                    {
                        if (DateTime.Compare(pFrmHr_Employee_Control.Start_date, pFrmHr_Employee_Control.End_date) != 0)
                        {
                            // The qualification list is always rebuilt: an existing one is
                            // disposed and replaced by a new one for the current ID and dates.
                            if (pFrmHr_Employee_Qualification_EditList == null)
                            {
                                pFrmHr_Employee_Qualification_EditList = new FrmHr_Employee_Qualification_EditList(garreriaMain, pFrmHr_Employee_Control.Employee_ID, pFrmHr_Employee_Control.Start_date, pFrmHr_Employee_Control.End_date, IntConstants.Get(467752) != 0, IntConstants.Get(467756) != 0);
                                ShowUC(pFrmHr_Employee_Qualification_EditList, cadq);
                                if (pReadOnly)
                                {
                                    cadq.Enabled = IntConstants.Get(467760) != 0;
                                }
                            }
                            else
                            {
                                pFrmHr_Employee_Qualification_EditList.Dispose();
                                pFrmHr_Employee_Qualification_EditList = new FrmHr_Employee_Qualification_EditList(garreriaMain, pFrmHr_Employee_Control.Employee_ID, pFrmHr_Employee_Control.Start_date, pFrmHr_Employee_Control.End_date, IntConstants.Get(467764) != 0, IntConstants.Get(467768) != 0);
                                ShowUC(pFrmHr_Employee_Qualification_EditList, cadq);
                                if (pReadOnly)
                                {
                                    cadq.Enabled = IntConstants.Get(467772) != 0;
                                }
                            }
                            // The rules list, by contrast, is kept once built; the else branch
                            // copies the new ID and dates into it and calls LoadData.
                            if (pFrmHr_Employee_Rules_EditList == null)
                            {
                                pFrmHr_Employee_Rules_EditList = new FrmHr_Employee_Rules_EditList(garreriaMain, pFrmHr_Employee_Control.Employee_ID, pFrmHr_Employee_Control.Start_date, pFrmHr_Employee_Control.End_date, IntConstants.Get(467776) != 0, IntConstants.Get(467780) != 0);
                                ShowUC(pFrmHr_Employee_Rules_EditList, cadRules);
                                if (pReadOnly)
                                {
                                    cadRules.Enabled = IntConstants.Get(467784) != 0;
                                }
                            }
                            else
                            {
                                pFrmHr_Employee_Rules_EditList.pHr_Employee_Rules.EMPLOYEE_ID = pFrmHr_Employee_Control.Employee_ID;
                                pFrmHr_Employee_Rules_EditList.pHr_Employee_Rules.Start_date = pFrmHr_Employee_Control.Start_date;
                                pFrmHr_Employee_Rules_EditList.pHr_Employee_Rules.End_date = pFrmHr_Employee_Control.End_date;
                                pFrmHr_Employee_Rules_EditList.pHr_Employee_Rules.LoadData();
                            }
                            // The layout flags differ depending on whether the selected employee
                            // is the logged-in user's own EmployeeId; both lists get the flags
                            // from the same branch. Both lists are non-null here because the
                            // branches above create them.
                            if (pFrmHr_Employee_Control.Employee_ID != garreriaMain.UserInfo.EmployeeId)
                            {
                                pFrmHr_Employee_Qualification_EditList.Check_Rule_Layout(IntConstants.Get(467788) != 0);
                                pFrmHr_Employee_Rules_EditList.Check_Rule_Layout(IntConstants.Get(467792) != 0);
                            }
                            else
                            {
                                pFrmHr_Employee_Qualification_EditList.Check_Rule_Layout(IntConstants.Get(467796) != 0);
                                pFrmHr_Employee_Rules_EditList.Check_Rule_Layout(IntConstants.Get(467800) != 0);
                            }
                            return;
                        }
                    }
                }
                GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(1259726));
            }
            catch (Exception ex)
            {
                // Errors in this path are shown as the exception's full text in a message box
                // rather than sent to the exception manager.
                GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the toolbar's ItemClick goes to BarManagerUtil_ItemClick and
        /// btnView's Click to TxtEmployee_EditValueChanged. The split container holds cadq in
        /// Panel1 and cadRules in Panel2. Each numeric field's Max and Min come from
        /// IntArrayFactory arrays. WinForms docks the last-added control first, so editFormToolbar
        /// takes its edge before shadowPanel, cadempControl and splitContainer.
        /// </summary>
        private void InitializeComponent()
        {
            this.editFormToolbar = new GARRERIA.Base.Forms.GARRERIAEditFormToolbar();
            this.shadowPanel = new GARRERIAShadowPanel();
            this.cadSearch = new GARRERIAGroupBox();
            this.numValue1 = new GARRERIANumericCom();
            this.numValue2 = new GARRERIANumericCom();
            this.numValue3 = new GARRERIANumericCom();
            this.cadq = new GARRERIAGroupBox();
            this.cadRules = new GARRERIAGroupBox();
            this.cadempControl = new GARRERIAGroupBox();
            this.splitContainer = new SplitContainer();
            this.btnView = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cadSearch)).BeginInit();
            this.cadSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cadq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadempControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // editFormToolbar
            // 
            this.editFormToolbar.ComboboxEnable = IntConstants.Get(467804) != 0;
            this.editFormToolbar.ConfigEnable = IntConstants.Get(467808) != 0;
            this.editFormToolbar.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467812);
            this.editFormToolbar.CopyEnable = IntConstants.Get(467816) != 0;
            this.editFormToolbar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467820);
            this.editFormToolbar.Dock = (DockStyle)IntConstants.Get(467824);
            this.editFormToolbar.EditEnable = IntConstants.Get(467828) != 0;
            this.editFormToolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467832);
            this.editFormToolbar.ExportExcelEnable = IntConstants.Get(467836) != 0;
            this.editFormToolbar.ExportExcelVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467840);
            this.editFormToolbar.FilterEnable = IntConstants.Get(467844) != 0;
            this.editFormToolbar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467848);
            this.editFormToolbar.Location = new System.Drawing.Point(IntConstants.Get(467852), IntConstants.Get(467856));
            this.editFormToolbar.Name = StringTable.Get(941601);
            this.editFormToolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467860);
            this.editFormToolbar.RefreshEnable = IntConstants.Get(467864) != 0;
            this.editFormToolbar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467868);
            this.editFormToolbar.RightToLeft = (RightToLeft)IntConstants.Get(467872);
            this.editFormToolbar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467876);
            this.editFormToolbar.ShowEditButton = IntConstants.Get(467880) != 0;
            this.editFormToolbar.Size = new System.Drawing.Size(IntConstants.Get(467884), IntConstants.Get(467888));
            this.editFormToolbar.TabIndex = IntConstants.Get(467892);
            this.editFormToolbar.UndoEnable = IntConstants.Get(467896) != 0;
            this.editFormToolbar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(467900);
            this.editFormToolbar.ItemClick += new GARRERIA.Base.Controls.ItemClickEventHandler(this.BarManagerUtil_ItemClick);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.Appearance.Options.UseBackColor = IntConstants.Get(467904) != 0;
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(467908);
            this.shadowPanel.Controls.Add(this.cadSearch);
            this.shadowPanel.Dock = (DockStyle)IntConstants.Get(467912);
            this.shadowPanel.Location = new System.Drawing.Point(IntConstants.Get(467916), IntConstants.Get(467920));
            this.shadowPanel.Name = StringTable.Get(1259909);
            this.shadowPanel.NoBorderColor = IntConstants.Get(467924) != 0;
            this.shadowPanel.Size = new System.Drawing.Size(IntConstants.Get(467928), IntConstants.Get(467932));
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = IntConstants.Get(467936);
            // 
            // cadSearch
            // 
            this.cadSearch.Controls.Add(this.btnView);
            this.cadSearch.Controls.Add(this.numValue1);
            this.cadSearch.Controls.Add(this.numValue2);
            this.cadSearch.Controls.Add(this.numValue3);
            this.cadSearch.Dock = (DockStyle)IntConstants.Get(467940);
            this.cadSearch.Location = new System.Drawing.Point(IntConstants.Get(467944), IntConstants.Get(467948));
            this.cadSearch.Name = StringTable.Get(1259938);
            this.cadSearch.Size = new System.Drawing.Size(IntConstants.Get(467952), IntConstants.Get(467956));
            this.cadSearch.TabIndex = IntConstants.Get(467960);
            this.cadSearch.Text = StringTable.Get(1261467);
            // 
            // numValue1
            // 
            this.numValue1.BackColor = System.Drawing.Color.Transparent;
            this.numValue1.HelpText = "";
            this.numValue1.IsChanged = IntConstants.Get(467964) != 0;
            this.numValue1.LabelLength = IntConstants.Get(467968);
            this.numValue1.LabelText = StringTable.Get(1261500);
            this.numValue1.Location = new System.Drawing.Point(IntConstants.Get(467972), IntConstants.Get(467976));
            this.numValue1.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(467980)));
            this.numValue1.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(467984)));
            this.numValue1.Name = StringTable.Get(1261529);
            this.numValue1.Size = new System.Drawing.Size(IntConstants.Get(467988), IntConstants.Get(467992));
            this.numValue1.TabIndex = IntConstants.Get(467996);
            this.numValue1.Text = StringTable.Get(1261500);
            // 
            // numValue2
            // 
            this.numValue2.BackColor = System.Drawing.Color.Transparent;
            this.numValue2.HelpText = "";
            this.numValue2.IsChanged = IntConstants.Get(468000) != 0;
            this.numValue2.LabelLength = IntConstants.Get(468004);
            this.numValue2.LabelText = StringTable.Get(1261562);
            this.numValue2.Location = new System.Drawing.Point(IntConstants.Get(468008), IntConstants.Get(468012));
            this.numValue2.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(468016)));
            this.numValue2.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(468020)));
            this.numValue2.Name = StringTable.Get(1260915);
            this.numValue2.Size = new System.Drawing.Size(IntConstants.Get(468024), IntConstants.Get(468028));
            this.numValue2.TabIndex = IntConstants.Get(468032);
            this.numValue2.Text = StringTable.Get(1261562);
            // 
            // numValue3
            // 
            this.numValue3.BackColor = System.Drawing.Color.Transparent;
            this.numValue3.HelpText = "";
            this.numValue3.IsChanged = IntConstants.Get(468036) != 0;
            this.numValue3.LabelLength = IntConstants.Get(468040);
            this.numValue3.LabelText = StringTable.Get(1261599);
            this.numValue3.Location = new System.Drawing.Point(IntConstants.Get(468044), IntConstants.Get(468048));
            this.numValue3.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(468052)));
            this.numValue3.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(468056)));
            this.numValue3.Name = StringTable.Get(1260876);
            this.numValue3.Size = new System.Drawing.Size(IntConstants.Get(468060), IntConstants.Get(468064));
            this.numValue3.TabIndex = IntConstants.Get(468068);
            this.numValue3.Text = StringTable.Get(1261599);
            // 
            // cadq
            // 
            this.cadq.Dock = (DockStyle)IntConstants.Get(468072);
            this.cadq.FireScrollEventOnMouseWheel = IntConstants.Get(468076) != 0;
            this.cadq.Location = new System.Drawing.Point(IntConstants.Get(468080), IntConstants.Get(468084));
            this.cadq.Name = StringTable.Get(1261008);
            this.cadq.Size = new System.Drawing.Size(IntConstants.Get(468088), IntConstants.Get(468092));
            this.cadq.TabIndex = IntConstants.Get(468096);
            this.cadq.Text = StringTable.Get(1261862);
            // 
            // cadRules
            // 
            this.cadRules.Dock = (DockStyle)IntConstants.Get(468100);
            this.cadRules.FireScrollEventOnMouseWheel = IntConstants.Get(468104) != 0;
            this.cadRules.Location = new System.Drawing.Point(IntConstants.Get(468108), IntConstants.Get(468112));
            this.cadRules.Name = StringTable.Get(1261051);
            this.cadRules.Size = new System.Drawing.Size(IntConstants.Get(468116), IntConstants.Get(468120));
            this.cadRules.TabIndex = IntConstants.Get(468124);
            this.cadRules.Text = StringTable.Get(1261945);
            // 
            // cadempControl
            // 
            this.cadempControl.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(468128);
            this.cadempControl.Dock = (DockStyle)IntConstants.Get(468132);
            this.cadempControl.FireScrollEventOnMouseWheel = IntConstants.Get(468136) != 0;
            this.cadempControl.Location = new System.Drawing.Point(IntConstants.Get(468140), IntConstants.Get(468144));
            this.cadempControl.Name = StringTable.Get(1261076);
            this.cadempControl.Size = new System.Drawing.Size(IntConstants.Get(468148), IntConstants.Get(468152));
            this.cadempControl.TabIndex = IntConstants.Get(468156);
            this.cadempControl.Text = StringTable.Get(390845);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = (DockStyle)IntConstants.Get(468160);
            this.splitContainer.Location = new System.Drawing.Point(IntConstants.Get(468164), IntConstants.Get(468168));
            this.splitContainer.Name = StringTable.Get(371236);
            this.splitContainer.Orientation = (Orientation)IntConstants.Get(468172);
            this.splitContainer.Panel1.Controls.Add(this.cadq);
            this.splitContainer.Panel2.Controls.Add(this.cadRules);
            this.splitContainer.Size = new System.Drawing.Size(IntConstants.Get(468176), IntConstants.Get(468180));
            this.splitContainer.SplitterDistance = IntConstants.Get(468184);
            this.splitContainer.TabIndex = IntConstants.Get(468188);
            // 
            // btnView
            // 
            this.btnView.HelpText = "";
            this.btnView.Location = new System.Drawing.Point(IntConstants.Get(468192), IntConstants.Get(468196));
            this.btnView.Name = StringTable.Get(11111);
            this.btnView.Size = new System.Drawing.Size(IntConstants.Get(468200), IntConstants.Get(468204));
            this.btnView.TabIndex = IntConstants.Get(468208);
            this.btnView.Text = StringTable.Get(30460);
            this.btnView.Click += new System.EventHandler(this.TxtEmployee_EditValueChanged);
            // 
            // FrmHr_Evaluation_MBO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(468212), IntConstants.FloatResources(468216));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(468220);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(468224), IntConstants.Get(468228));
            this.ControlBox = IntConstants.Get(468232) != 0;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.cadempControl);
            this.Controls.Add(this.shadowPanel);
            this.Controls.Add(this.editFormToolbar);
            this.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(468236), (System.Drawing.FontStyle)IntConstants.Get(468240), (System.Drawing.GraphicsUnit)IntConstants.Get(468244), (byte)IntConstants.Get(468248));
            this.FormBorderStyle = (FormBorderStyle)IntConstants.Get(468252);
            this.IsMdiContainer = IntConstants.Get(468256) != 0;
            this.Name = StringTable.Get(1262006);
            this.StartPosition = (FormStartPosition)IntConstants.Get(468260);
            this.Text = StringTable.Get(1262047);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(IntConstants.Get(468264) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.cadSearch)).EndInit();
            this.cadSearch.ResumeLayout(IntConstants.Get(468268) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.cadq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cadempControl)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(IntConstants.Get(468272) != 0);
            this.splitContainer.Panel2.ResumeLayout(IntConstants.Get(468276) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(IntConstants.Get(468280) != 0);
            this.ResumeLayout(IntConstants.Get(468284) != 0);
        }

        #endregion Methods
    }
}
