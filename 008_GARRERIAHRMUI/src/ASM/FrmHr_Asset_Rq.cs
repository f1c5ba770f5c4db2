/*
 * Runs a data-entry form for one header record and a grid of detail rows, on top of the FrmBase2
 * base form. A constructor first builds the controls in Construct, then creates the
 * Hr_Asset_RqManage manager in LoadData. It then binds the header controls and the detail grid to
 * the manager's DataSet, configures the editors and lays out the form. The order matters because
 * binding and editor setup read the DataSet that LoadData creates. Header pickers raise Lookup
 * events handled by garreriaList_Lookup, which writes the edit back to the header row, while grid
 * cell lookups go through GridTextBoxLookup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Registrator;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// The manager, the header controls and the grid all share the one DataSet owned by
    /// mHr_Asset_RqManage; the overrides below plug this form's data into the base form's record
    /// handling.
    /// </summary>
    public class FrmHr_Asset_Rq : FrmBase2
    {
        #region ::Class variable::
        /// <summary>
        /// Typed reference to the same object stored in ObjectManager; it is set in LoadData, so it
        /// is null until LoadData runs and every binding and setup method below depends on it.
        /// </summary>
        public Hr_Asset_RqManage mHr_Asset_RqManage;
        /// <summary>
        /// Refreshed after each save from Variable.use_duration: a value of 1 gives true, 0 gives
        /// false, and any nonzero value gives true.
        /// </summary>
        private bool lHasDuration;
        /// <summary>
        /// Component container, released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// Header editors created and placed in Construct; BindHeaderControls ties each one to a
        /// header column and SetControls gives the combos and pickers their sources.
        /// </summary>
        GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom1;
        GARRERIA.Base.Controls.GARRERIADateCom garreriaDateCom2;
        GARRERIA.Base.Controls.GARRERIATextCom garreriaTextCom2;
        GARRERIA.Base.Controls.GARRERIAMemoCom memoCom1;
        GARRERIA.Base.Controls.GARRERIAMemoCom memoCom2;
        GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom6;
        GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom7;
        GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom13;
        GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom11;
        GARRERIA.Base.Controls.GARRERIANameIDCom garreriaNameIDCom4;
        GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom2;
        GARRERIA.Base.Controls.GARRERIAComboCom garreriaComboCom1;

        #region ::Constructor::
        /// <summary>
        /// Builds the controls only; no manager is created on this path, so mHr_Asset_RqManage
        /// stays null.
        /// </summary>
        public FrmHr_Asset_Rq()
            : base()
        {
            Construct();
        }
        /// <summary>
        /// Opens the form as an MDI child for transaction TranId and then, depending on two system
        /// variables, starts a new record or moves to the next one.
        /// </summary>
        public FrmHr_Asset_Rq(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            // Construct must come first: it creates the controls that later steps bind, and it
            // sets Name to the class name, which the lines below then extend.
            Construct();
            this.MdiParent = BaseConstants.MainFrm;
            // TranId must be set before LoadData, which passes it to the manager constructor.
            TranId = tranid;
            // Appending TranId gives forms opened for different transactions different Name
            // values; for TranId "A1" the name is the class name, then the StringTable text, then
            // "A1".
            this.Name = this.Name + StringTable.Get(6469) + TranId;
            // LoadData creates the manager and its DataSet; BindHeaderControls, BindGrid and
            // SetControls all read that DataSet, so running them earlier would dereference a null
            // manager.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            this.LayoutItems();
            if (this.GARRERIAMain.IsMultiOrganization)
                this.FocusControl = garreriaTextCom1;
            else
                this.FocusControl = garreriaTextCom1;
            // NewRecord takes priority over FindNext: when both flags are true only NewRecord
            // runs, and when neither is true no record call is made here.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIANames.NewRecord))
                NewRecord();
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIANames.FindNext))
                NextRecord();
        }
        /// <summary>
        /// Opens the form directly on an existing record identified by pr_key and switches it to
        /// edit mode, without checking the NewRecord or FindNext flags.
        /// </summary>
        public FrmHr_Asset_Rq(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            // TranId is assigned before Construct here; either order works because Construct does
            // not read TranId and LoadData runs afterward.
            TranId = tran_id;
            Construct();
            this.Name = this.Name + StringTable.Get(6469) + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            LoadLayout();
            SetControls();
            this.FocusControl = garreriaTextCom1;
            // The record is loaded after binding, so its values reach the controls through the
            // bindings already in place; Mode is set to EDIT once the data is present.
            mHr_Asset_RqManage.LoadRecordWithPrkey(pr_key);
            Mode = DataMode.EDIT;
            this.LayoutItems();
        }
        /// <summary>
        /// Same start-up sequence as the (ftsmain, tranid) constructor, except that MdiParent is
        /// not set and focus is assigned after layout.
        /// </summary>
        public FrmHr_Asset_Rq(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            Construct();
            TranId = tranid;
            this.Name = this.Name + StringTable.Get(6469) + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            this.LayoutItems();
            this.FocusControl = garreriaTextCom1;
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIANames.NewRecord))
                this.NewRecord();
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(GARRERIANames.FindNext))
            {
                this.NextRecord();
            }
        }
        #endregion
        #region ::Override Function::

        /// <summary>
        /// Shows the search dialog and, when the user confirms, loads the chosen record by its key
        /// through the manager.
        /// </summary>
        public override void LoadFormFind()
        {
            // The listing form is built only once and kept in FormFind, so later searches reuse
            // the same dialog.
            if (this.FormFind == null)
                this.FormFind = new FrmHr_Asset_Rq_Listing(this.GARRERIAMain, mHr_Asset_RqManage,
                                          mHr_Asset_RqManage.GetTranClass(),
                                          mHr_Asset_RqManage.TranId);
            DialogResult result = FormFind.ShowDialog();
            // The listing form's Ok flag, not the dialog result, decides whether a record is
            // loaded; RetValue holds the key it returns.
            if (this.FormFind.Ok)
            {
                this.mHr_Asset_RqManage.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }
        /// <summary>
        /// Forwards dictionary loading for the named table to the manager.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            mHr_Asset_RqManage.LoadDm(tablename);
        }
        /// <summary>
        /// Saves through the base form, then refreshes lHasDuration from the current
        /// Variable.use_duration setting.
        /// </summary>
        public override void UpdateRecord()
        {
            string s = Mode.ToString();

            base.UpdateRecord();
            lHasDuration = (Variable.use_duration != 0);
        }
        /// <summary>
        /// Starts a blank record through the base form, then moves the cursor to the task id box so
        /// entry begins there.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            bool b = this.garreriaTextCom1.Focus();
        }
        /// <summary>
        /// Copies detail rows through the base form, then calls UpdateBottom so the bottom area is
        /// refreshed after the grid changes, as it is after grid lookups.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();
        }
        public override void LoadData()
        //Load Manager data
        {
            // The manager is built for the current TranId and stored in ObjectManager and, cast to
            // its concrete type, in mHr_Asset_RqManage; both refer to the same object.
            ObjectManager = new Hr_Asset_RqManage(GARRERIAMain, TranId);
            mHr_Asset_RqManage = (Hr_Asset_RqManage)ObjectManager;
        }
        /// <summary>
        /// Binds each header editor's EditValue to one column of the header table; the data member
        /// takes the form TableName.column, so for a header table named T the first binding targets
        /// T.task_id.
        /// </summary>
        public override void BindHeaderControls()
        {
            // textbox
            var binA = garreriaTextCom1.Textbox.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".task_id");
            // The date editor binds through its DateTime part, and the combos bind through their
            // ComboBox part, rather than through a Textbox.
            var binB = this.garreriaDateCom2.DateTime.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".tran_date");
            // combox
            var binC = this.garreriaComboCom1.ComboBox.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".tran_status");
            // list control
            var binD = garreriaNameIDCom4.txtID.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".emp_id");
            // Name-ID pickers bind only their txtID part to the id column; the name they display
            // is configured separately in SetControls.
            var binE = garreriaNameIDCom11.txtID.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".attendee_id");
            var binF = garreriaComboCom2.ComboBox.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".shift_id");
            var binG = garreriaNameIDCom13.txtID.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".dept_id");
            var binH = garreriaNameIDCom7.txtID.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".process_id");
            var binI = garreriaNameIDCom6.txtID.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".org_unit_id");
            // Unlike the other bindings, the column part here is read from StringTable and
            // appended directly to TableName.
            var binJ = garreriaTextCom2.Textbox.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + StringTable.Get(1212982));
            var binK = memoCom1.Memo.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".description");
            var binL = memoCom2.Memo.DataBindings.Add("EditValue", mHr_Asset_RqManage.DataSet,
                                        mHr_Asset_RqManage.mHr_Asset_Rq.TableName + ".col1");
        }

        /// <summary>
        /// Builds the detail grid from the detail table of the shared DataSet, gives each listed
        /// column an editor, and binds data only after that.
        /// </summary>
        public override void BindGrid()
        //Bind grid control
        {
            // CreateGrid must run first, because the Set...Column calls below configure columns of
            // the grid it creates.
            Grid.CreateGrid(mHr_Asset_RqManage.DataSet, mHr_Asset_RqManage.mHr_Asset_Rq_Detail.DataTable, 
                                   mHr_Asset_RqManage.mHr_Asset_Rq_Detail.TableName);
        
            Grid.SetLookupTextColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.project_id), true);
            Grid.SetTextColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.level_code), true, true);
            // The work type column shows names from the WorkTypeInfo table in the same DataSet
            // while storing work_type_id in the detail row; that table must already be in the
            // DataSet, or the indexer returns null as the source.
            Grid.SetComboMultiColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.work_type_id), mHr_Asset_RqManage.DataSet.Tables[WorkTypeInfo.TableName], WorkTypeInfo.Field.work_type_name.ToString(),  
                Hr_Asset_Rq_DetailInfo.Field.work_type_id.ToString(), ComboComType.NameOnly);

            Grid.SetNumberColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.leave_day_cal));
            Grid.SetTextColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.detail), true, true);
            Grid.SetNumberColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.work_day_cal));
            Grid.SetLookupTextColumn(mHr_Asset_RqManage.mHr_Asset_Rq_Detail.GetFieldInfo(Hr_Asset_Rq_DetailInfo.Field.spec_task_id), true);

            // BindData comes last so the column settings above are in place when the rows appear.
            Grid.BindData();
        }
        /// <summary>
        /// Edit-list form types come from the HRM dictionary map; the plain list types further down
        /// come from the shared UI map.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Handles Lookup from all five name-ID pickers wired in Construct. It runs the picker's
        /// lookup and, when the value changed, ends the current edit on the header row so the new
        /// id is written into the DataSet.
        /// </summary>
        private void garreriaList_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // EndCurrentEdit pushes the control's pending value into the header row right
                    // away instead of waiting for the binding to validate when focus leaves.
                    BindingContext[mHr_Asset_RqManage.mHr_Asset_Rq.DataSet,
                                   mHr_Asset_RqManage.mHr_Asset_Rq.TableName].EndCurrentEdit();

                    // The name test ignores case, so a picker named handler_name or Handler_Name
                    // also sends focus back to the task id box.
                    if (((Control)sender).Name.ToUpper().Equals("HANDLER_NAME"))
                    {
                        bool b = garreriaTextCom1.Focus();
                    }
                }
            }
            catch (Exception e1)
            {
                // Errors go to the application's exception manager instead of escaping the event
                // handler.
                this.GARRERIAMain.ExceptionManager.ProcessException(e1);

            }

        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Handles lookups in grid text cells: it chooses the lookup source from the column's field
        /// name, ignoring case, and processes it for row nrow.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox,
                                                     int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            // this function process when found listing form
            try
            {
                DataRow dr = gr.ViewGrid.GetDataRow(nrow);
                switch (ncol.FieldName.ToUpper())
                {
                    // LEVEL_CODE uses the LookupL9 format constant as its lookup source.
                    case "LEVEL_CODE":
                        bool b1 = ProcessLookupColumn(gr, textbox, GARRERIAFormatConstants.LookupL9,
                            Hr_Asset_Rq_DetailInfo.Field.level_code.ToString(), nrow, ncol, null);
                        break;
                    // WORK_TYPE_ID looks up against the EmpInfo table name; any other field
                    // matches no case and gets no lookup.
                    case "WORK_TYPE_ID":
                        bool b = ProcessLookupColumn(gr, textbox, EmpInfo.TableName,
                            Hr_Asset_Rq_DetailInfo.Field.work_type_id.ToString(), nrow, ncol, null);
                        break;
                }
                // Runs after each lookup that does not throw, including columns that match no case
                // above.
                UpdateBottom();
            }
            catch (Exception e1)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(e1);
            }
        }
        /// <summary>
        /// Gives the combos and name-ID pickers their source tables and display columns in the
        /// shared DataSet; it reads mHr_Asset_RqManage, so it must run after LoadData.
        /// </summary>
        public override void SetControls()
       //Set config  control in form
        {

            // Both combos use NameOnly display over the header table's own tran_status and
            // shift_id columns; the final false argument is passed the same way to every control
            // here.
            garreriaComboCom1.Set(GARRERIAMain, Hr_Asset_RqInfo.TableName, mHr_Asset_RqManage.DataSet, "tran_status",
                                Hr_Asset_RqInfo.Field.tran_status.ToString(), ComboComType.NameOnly, false);

            garreriaComboCom2.Set(GARRERIAMain, Hr_Asset_RqInfo.TableName, mHr_Asset_RqManage.DataSet, "shift_id",
                                Hr_Asset_RqInfo.Field.shift_id.ToString(), ComboComType.NameOnly, false);

            // Each picker gets a name column to display and a source table shown as a grid list;
            // the department picker, for example, shows dept_name while its txtID holds dept_id
            // through its binding.
            garreriaNameIDCom13.Set(GARRERIAMain, mHr_Asset_RqManage.DataSet, "dept_name", 
                HrMenuDirInfo.Table_DepartmentInfo, ListType.GRID, false);

            garreriaNameIDCom4.Set(GARRERIAMain, mHr_Asset_RqManage.DataSet, "emp_name",
                EmpInfo.TableName, ListType.GRID, false);

            // The attendee picker uses the employee table like the employee picker and differs
            // only in the name column it shows.
            garreriaNameIDCom11.Set(GARRERIAMain, mHr_Asset_RqManage.DataSet, 
                EmpInfo.Field.attendee_name.ToString(), 
                EmpInfo.TableName, ListType.GRID, false);


            garreriaNameIDCom6.Set(GARRERIAMain, mHr_Asset_RqManage.DataSet, OrgUnitInfo.Field.org_unit_name.ToString(),
                OrgUnitInfo.TableName, ListType.GRID, false);

            garreriaNameIDCom7.Set(GARRERIAMain, mHr_Asset_RqManage.DataSet, ProcessInfo.Field.process_name.ToString(),
                ProcessInfo.TableName, ListType.GRID, false);
        }
        #endregion
        #region Dispose resources
        /// <summary>
        /// On explicit disposal, releases the component container, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ::Other function Function::
        #endregion
        #region ::Windows Form Designer generated code::

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void Construct()
        {
            // Designer-style setup: creates the header controls, suspends layout on the inherited
            // panels, sets positions and sizes, wires lookups, and resumes layout at the end. Each
            // BeginInit and SuspendLayout here pairs with an EndInit or ResumeLayout at the
            // bottom.
            this.garreriaTextCom1 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaDateCom2 = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaTextCom2 = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaNameIDCom6 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.garreriaNameIDCom7 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.garreriaNameIDCom13 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.memoCom2 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.memoCom1 = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.garreriaComboCom1 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaComboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.garreriaNameIDCom4 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.garreriaNameIDCom11 = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(936, 26);
            // 
            // groupBottom
            // 
            this.groupBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The frame adds up: the toolbar's height of 26 puts groupHeader at y 26, its height
            // of 38 puts groupGrid at 64, and the grid's 210 puts groupBottom at 274, whose height
            // of 50 reaches the client height of 324.
            this.groupBottom.Location = new System.Drawing.Point(0, 274);
            this.groupBottom.Size = new System.Drawing.Size(661, 50);
            // 
            // groupBottom0
            // 
            this.groupBottom0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // groupBottom0 sits at x 661, just right of the 661-wide grid, and 279 plus 45 also
            // ends at 324.
            this.groupBottom0.Location = new System.Drawing.Point(661, 279);
            this.groupBottom0.Size = new System.Drawing.Size(275, 45);
            // 
            // groupHeader
            // 
            this.groupHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The two memo boxes, the task contents box and three pickers go into groupHeader; the
            // remaining editors go into palExtTop.
            this.groupHeader.Controls.Add(this.memoCom1);
            this.groupHeader.Controls.Add(this.memoCom2);
            this.groupHeader.Controls.Add(this.garreriaTextCom2);
            this.groupHeader.Controls.Add(this.garreriaNameIDCom6);
            this.groupHeader.Controls.Add(this.garreriaNameIDCom7);
            this.groupHeader.Controls.Add(this.garreriaNameIDCom13);
            this.groupHeader.Location = new System.Drawing.Point(0, 26);
            this.groupHeader.Size = new System.Drawing.Size(936, 38);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 64);
            this.groupGrid.Size = new System.Drawing.Size(661, 210);
            // 
            // palExtTop
            // 
            this.palExtTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // palExtTop holds the task id, date, status, shift, employee and attendee editors.
            this.palExtTop.Controls.Add(this.garreriaNameIDCom11);
            this.palExtTop.Controls.Add(this.garreriaNameIDCom4);
            this.palExtTop.Controls.Add(this.garreriaComboCom2);
            this.palExtTop.Controls.Add(this.garreriaComboCom1);
            this.palExtTop.Controls.Add(this.garreriaDateCom2);
            this.palExtTop.Controls.Add(this.garreriaTextCom1);
            this.palExtTop.Location = new System.Drawing.Point(0, 0);
            this.palExtTop.Size = new System.Drawing.Size(661, 64);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(661, 26);
            // palRight starts at x 661 and is 275 wide, filling out the 936 client width; 26 plus
            // its height of 298 gives 324.
            this.palRight.Size = new System.Drawing.Size(275, 298);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(661, 3);
            // 
            // garreriaTextCom1
            // 
            this.garreriaTextCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom1.HelpText = "";
            this.garreriaTextCom1.LabelText = "Task_id";
            // Left-column editors are 155 wide from x 3, so the second column starts at x 158;
            // rows step by 21 pixels: y 5, 26 and 47.
            this.garreriaTextCom1.Location = new System.Drawing.Point(3, 5);
            this.garreriaTextCom1.Name = "txtTask_id";
            this.garreriaTextCom1.Size = new System.Drawing.Size(155, 20);
            this.garreriaTextCom1.TabIndex = 2;
            this.garreriaTextCom1.Text = "Task_id";
            // 
            // garreriaDateCom2
            // 
            this.garreriaDateCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDateCom2.HelpText = "";
            this.garreriaDateCom2.IsChanged = false;
            this.garreriaDateCom2.LabelText = "Tran_date";
            this.garreriaDateCom2.Location = new System.Drawing.Point(3, 26);
            this.garreriaDateCom2.Name = "txtTran_date";
            this.garreriaDateCom2.Size = new System.Drawing.Size(155, 20);
            this.garreriaDateCom2.TabIndex = 3;
            this.garreriaDateCom2.Text = "Tran_date";
            // 
            // garreriaTextCom2
            // 
            this.garreriaTextCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.garreriaTextCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelText = "Task contents";
            this.garreriaTextCom2.Location = new System.Drawing.Point(5, 11);
            this.garreriaTextCom2.Name = "garreriaTextCom2";
            this.garreriaTextCom2.Size = new System.Drawing.Size(153, 20);
            this.garreriaTextCom2.TabIndex = 4;
            this.garreriaTextCom2.Text = "Task contents";
            // 
            // garreriaNameIDCom6
            // 
            this.garreriaNameIDCom6.DisplayName = "";
            this.garreriaNameIDCom6.HelpText = "";
            this.garreriaNameIDCom6.IsChanged = false;
            this.garreriaNameIDCom6.LabelText = "ORG_UNIT_ID";
            this.garreriaNameIDCom6.Location = new System.Drawing.Point(158, 26);
            // Picker Name values are what garreriaList_Lookup compares against HANDLER_NAME.
            this.garreriaNameIDCom6.Name = "garreriaNameIDCom6";
            this.garreriaNameIDCom6.Size = new System.Drawing.Size(250, 20);
            this.garreriaNameIDCom6.TabIndex = 20;
            this.garreriaNameIDCom6.Text = "ORG_UNIT_ID";
            this.garreriaNameIDCom6.TextIDLength = 0;
            this.garreriaNameIDCom6.TextNameLength = 0;
            // Every name-ID picker routes its Lookup event to garreriaList_Lookup, so that handler
            // works out which picker fired from the sender argument.
            this.garreriaNameIDCom6.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaList_Lookup);
            // 
            // garreriaNameIDCom7
            // 
            this.garreriaNameIDCom7.DisplayName = "";
            this.garreriaNameIDCom7.HelpText = "";
            this.garreriaNameIDCom7.IsChanged = false;
            this.garreriaNameIDCom7.LabelText = "Ref.process";
            this.garreriaNameIDCom7.Location = new System.Drawing.Point(306, 11);
            this.garreriaNameIDCom7.Name = "garreriaNameIDCom7";
            this.garreriaNameIDCom7.Size = new System.Drawing.Size(300, 20);
            this.garreriaNameIDCom7.TabIndex = 21;
            this.garreriaNameIDCom7.Text = "Ref.process";
            this.garreriaNameIDCom7.TextIDLength = 0;
            this.garreriaNameIDCom7.TextNameLength = 0;
            this.garreriaNameIDCom7.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaList_Lookup);
            // 
            // garreriaNameIDCom13
            // 
            this.garreriaNameIDCom13.DisplayName = "";
            this.garreriaNameIDCom13.HelpText = "";
            this.garreriaNameIDCom13.IsChanged = false;
            this.garreriaNameIDCom13.LabelText = "Dept_id";
            this.garreriaNameIDCom13.Location = new System.Drawing.Point(158, 5);
            this.garreriaNameIDCom13.Name = "garreriaNameIDCom13";
            this.garreriaNameIDCom13.Size = new System.Drawing.Size(250, 20);
            this.garreriaNameIDCom13.TabIndex = 22;
            this.garreriaNameIDCom13.Text = "Dept_id";
            this.garreriaNameIDCom13.TextIDLength = 0;
            this.garreriaNameIDCom13.TextNameLength = 0;
            this.garreriaNameIDCom13.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaList_Lookup);
            // 
            // memoCom2
            // 
            this.memoCom2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoCom2.HelpText = "";
            this.memoCom2.LabelText = "Remark";
            this.memoCom2.Location = new System.Drawing.Point(3, 419);
            this.memoCom2.Name = "memoCom2";
            this.memoCom2.Size = new System.Drawing.Size(455, 33);
            this.memoCom2.TabIndex = 23;
            this.memoCom2.Text = "Remark";
            // 
            // memoCom1
            // 
            this.memoCom1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoCom1.HelpText = "";
            this.memoCom1.LabelText = "Task contents";
            this.memoCom1.Location = new System.Drawing.Point(3, 457);
            this.memoCom1.Name = "memoCom1";
            this.memoCom1.Size = new System.Drawing.Size(634, 33);
            this.memoCom1.TabIndex = 24;
            this.memoCom1.Text = "Task contents";
            // 
            // garreriaComboCom1
            // 
            this.garreriaComboCom1.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom1.HelpText = "";
            this.garreriaComboCom1.IsChanged = false;
            this.garreriaComboCom1.LabelText = "Tran_status";
            // Status and shift share the row at y 47, side by side at x 3 and x 158.
            this.garreriaComboCom1.Location = new System.Drawing.Point(3, 47);
            this.garreriaComboCom1.Name = "garreriaComboCom1";
            this.garreriaComboCom1.Size = new System.Drawing.Size(155, 20);
            this.garreriaComboCom1.TabIndex = 25;
            this.garreriaComboCom1.Text = "Tran_status";
            // 
            // garreriaComboCom2
            // 
            this.garreriaComboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaComboCom2.HelpText = "";
            this.garreriaComboCom2.IsChanged = false;
            this.garreriaComboCom2.LabelText = "Shift";
            this.garreriaComboCom2.Location = new System.Drawing.Point(158, 47);
            this.garreriaComboCom2.Name = "garreriaComboCom2";
            this.garreriaComboCom2.Size = new System.Drawing.Size(250, 20);
            this.garreriaComboCom2.TabIndex = 26;
            this.garreriaComboCom2.Text = "Shift";
            // 
            // garreriaNameIDCom4
            // 
            this.garreriaNameIDCom4.DisplayName = "";
            this.garreriaNameIDCom4.HelpText = "";
            this.garreriaNameIDCom4.IsChanged = false;
            this.garreriaNameIDCom4.LabelText = "Emp_id";
            this.garreriaNameIDCom4.Location = new System.Drawing.Point(158, 48);
            this.garreriaNameIDCom4.Name = "garreriaNameIDCom6";
            this.garreriaNameIDCom4.Size = new System.Drawing.Size(250, 20);
            this.garreriaNameIDCom4.TabIndex = 27;
            this.garreriaNameIDCom4.Text = "Emp_id";
            this.garreriaNameIDCom4.TextIDLength = 0;
            this.garreriaNameIDCom4.TextNameLength = 0;
            this.garreriaNameIDCom4.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaList_Lookup);
            // 
            // garreriaNameIDCom11
            // 
            this.garreriaNameIDCom11.DisplayName = "";
            this.garreriaNameIDCom11.HelpText = "";
            this.garreriaNameIDCom11.IsChanged = false;
            this.garreriaNameIDCom11.LabelText = "Attendee";
            this.garreriaNameIDCom11.Location = new System.Drawing.Point(158, 69);
            this.garreriaNameIDCom11.Name = "garreriaNameIDCom7";
            this.garreriaNameIDCom11.Size = new System.Drawing.Size(250, 20);
            this.garreriaNameIDCom11.TabIndex = 28;
            this.garreriaNameIDCom11.Text = "Attendee";
            this.garreriaNameIDCom11.TextIDLength = 0;
            this.garreriaNameIDCom11.TextNameLength = 0;
            this.garreriaNameIDCom11.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.garreriaList_Lookup);
            // 
            // FrmHr_Asset_Rq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            // Dpi scaling with 96-dpi base dimensions scales these pixel sizes on displays set to
            // other DPI values.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(936, 324);
            // This Name is the base that each full constructor extends with the StringTable text
            // and TranId, which is why Construct runs before those lines.
            this.Name = "FrmHr_Asset_Rq";
            this.Text = "FrmHr_Asset_Rq";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            // Passing false resumes layout without forcing an immediate layout pass on each panel.
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
                    
        #region ::Combo box function::        
        #endregion        
        #endregion
    }
}
