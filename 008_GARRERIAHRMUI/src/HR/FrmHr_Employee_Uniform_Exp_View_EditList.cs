/*
 * Lists rows of Hr_Employee_Uniform_Exp_View for a date range in a grid beside a tree, lets the
 * user mark rows through a check column, and turns each marked row into a new Hr_Employee_Uniform
 * record saved one at a time. The range comes from a period combo that fills two date boxes, and
 * garreriaButton1 pushes those boxes into the view object and reloads it. LoadData creates that
 * object on first use and later reloads it with the stored first_Date and last_Date. BindGrid and
 * BindTreeList define the columns, while LoadLayout and LayoutGrid set editability, order, width,
 * captions and summaries. One handler serves all three context-menu items: it either bulk-writes a
 * value into the selected rows or opens related employee forms, and reloads the view when a form
 * reports a change.
 */
namespace GARRERIA.HRMUI.HR
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList.Nodes;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMUI.Systems;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.ShareUI.HRM;
    using Resources;
    using IntConstants = Resources.IntConstants;
    using StringTable = Resources.StringTable;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Uses members inherited from FrmDataEditList (grid, treeList, DataObject, ToolBar, groupTop)
    /// and overrides its hooks to describe this screen's columns, tree, layout and data.
    /// </summary>
    public class FrmHr_Employee_Uniform_Exp_View_EditList : FrmDataEditList
    {
        /// <summary>
        /// Replaced with a new instance at the start of each long operation: the constructor, a
        /// reload and the create run. Each path hides it when done or on error, and the create path
        /// also disposes it.
        /// </summary>
        private WaitDialogForm waitDialogForm;
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only when LoadData first
        /// runs. The reload, create and context-menu paths call LoadData on it and assume it is
        /// already set.
        /// </summary>
        private Hr_Employee_Uniform_Exp_View hr_Employee_Uniform_Exp_View;
        /// <summary>
        /// Receives the records built by garreriaButton3_Click. Both button handlers Clear it and
        /// replace it with a fresh instance, so each run starts empty.
        /// </summary>
        private Hr_Employee_Uniform hr_Employee_Uniform;
        /// <summary>
        /// Marked-row count shown in the create confirmation. garreriaCheckCom1 adjusts it per row
        /// and garreriaButton1 resets it, but garreriaButton3_Click recounts it from the whole
        /// table before use, so only that recount reaches the message.
        /// </summary>
        private int selectedCount;
        private IContainer components;
        private GARRERIAButton garreriaButton1;
        /// <summary>
        /// Shows the grid row count, refreshed at the end of constructor setup and after each
        /// reload by garreriaButton1.
        /// </summary>
        private GARRERIATextCom garreriaTextCom5;
        private GARRERIAButton garreriaButton3;
        /// <summary>
        /// Writes the check column on every row in the view when toggled; see its CheckedChanged
        /// handler.
        /// </summary>
        private GARRERIACheckCom garreriaCheckCom1;
        /// <summary>
        /// End date of the search range, filled from the chosen period and read into End_Date by
        /// garreriaButton1_Click.
        /// </summary>
        private GARRERIADateCom garreriaDateCom2;
        /// <summary>
        /// Fallback text for the target column keyed by StringTable.Get(1730956) when the source
        /// row's own text is empty.
        /// </summary>
        private GARRERIATextCom garreriaTextCom2;
        /// <summary>
        /// Optional date; when it holds a non-empty value it replaces each row's own date in
        /// garreriaButton3_Click for every row of that run.
        /// </summary>
        private GARRERIADateCom garreriaDateCom1;
        /// <summary>
        /// Start date of the search range, filled from the chosen period and read into Start_Date
        /// by garreriaButton1_Click.
        /// </summary>
        private GARRERIADateCom garreriaDateCom3;
        /// <summary>
        /// Period picker; choosing an entry copies its bounds into garreriaDateCom3 and
        /// garreriaDateCom2 without reloading.
        /// </summary>
        private GARRERIASingleComboCom garreriaSingleComboCom3;
        /// <summary>
        /// Range used by LoadData. It is set to today here and again in the constructor body, and
        /// replaced by a computed range when LoadData first creates the view object.
        /// </summary>
        private DateTime first_Date = DateTime.Today;
        private DateTime last_Date = DateTime.Today;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsMenu_Refresh;
        private ToolStripMenuItem tsMenu_Forgot;
        private ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Its state becomes Is_Find_StartDate on the next reload and also switches
        /// garreriaButton1's tooltip.
        /// </summary>
        private GARRERIACheckCom garreriaCheckCom2;
        /// <summary>
        /// Only empties hr_Employee_Uniform; LoadLayout sets its visibility from a constant.
        /// </summary>
        private GARRERIAButton garreriaButton2;
        /// <summary>
        /// One of three context-menu items. All of them call change_data_column_Click, which tells
        /// them apart by Name.
        /// </summary>
        private ToolStripMenuItem change_data_column;

        /// <summary>
        /// Builds only the designer controls; none of the data, grid, tree or period setup in the
        /// other constructor runs.
        /// </summary>
        public FrmHr_Employee_Uniform_Exp_View_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The body runs after the base constructor, so resetting both dates to today fixes the
        /// starting range whatever happened before. The period combo is filled before the date
        /// boxes are written, so the boxes end up holding first_Date and last_Date even if
        /// selecting a period wrote them. The tree is bound before ConfigGrid and layout, and the
        /// row count is read only after the grid is configured. Any failure hides the wait dialog
        /// and goes to BackgroundProcessException instead of leaving the constructor.
        /// </summary>
        public FrmHr_Employee_Uniform_Exp_View_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.first_Date = DateTime.Today;
            this.last_Date = DateTime.Today;
            this.InitializeComponent();
            try
            {
                // The wait dialog with localized text is created here and hidden at the end of the
                // try block.
                this.waitDialogForm = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(197202)), new Size(IntConstants.Get(676024), IntConstants.Get(676028)));
                // The tree and the grid share one id field, and the grid's parent field matches
                // the parent key that BindTreeList gives the tree.
                base.RelTreeListIdField = StringTable.Get(3162);
                base.RelGridIdField = StringTable.Get(3162);
                base.ParentRelGridIdField = StringTable.Get(10391);
                base.ShowTreeList = IntConstants.Get(676032) != 0;
                // The grid uses this form's context menu, whose three items all lead to
                // change_data_column_Click.
                this.grid.ContextMenuStrip = this.contextMenuStrip1;
                base.ShowContextMenu = IntConstants.Get(676036) != 0;
                // Picks the first period that covers today; the date boxes are then overwritten
                // with the stored dates just below.
                this.SetComboSearchDate(this.first_Date, this.last_Date);
                this.garreriaDateCom3.DateTime.EditValue = this.first_Date;
                this.garreriaDateCom2.DateTime.EditValue = this.last_Date;
                this.BindTreeList();
                base.ShowTextFooter = IntConstants.Get(676040) != 0;
                base.ConfigGrid();
                this.ConfigTreeList();
                base.LoadLayout();
                // Read after ConfigGrid and LoadLayout so the box reflects the rows the grid shows
                // once setup is done.
                this.garreriaTextCom5.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
                // garreriaDateCom1 starts from ObjectHolder.Value. If that value is null, DBNull
                // or empty text, the create step falls back to each row's own date.
                this.garreriaDateCom1.DateTime.EditValue = ObjectHolder.Value;
                // Focus moves to the tree node at a constant index only when the node count
                // exceeds a constant threshold; otherwise the tree keeps the focus its binding
                // gave it.
                if (this.treeList.Nodes.Count > IntConstants.Get(676044))
                {
                    this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(676048)]);
                }
                this.waitDialogForm.Hide();
            }
            catch (Exception exception)
            {
                if (this.waitDialogForm != null)
                {
                    this.waitDialogForm.Hide();
                }
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }

        /// <summary>
        /// It needs a focused data row: employeeId and str2 come from it, and an empty employeeId
        /// ends the handler with no effect. change_data_column writes one value into every selected
        /// row of the current column. tsMenu_Refresh opens FrmHr_Employee_Uniform_EditList, and
        /// tsMenu_Forgot opens FrmHr_Employee_Leave_New_By_Employee for the current year. A
        /// GARRERIAException raised outside the reload step is swallowed without a message.
        /// </summary>
        private void change_data_column_Click(object sender, EventArgs e)
        {
            try
            {
                // data_changed starts from one constant and is reassigned from another only when a
                // dialog returns the expected result; the reload below depends on it.
                bool data_changed = IntConstants.Get(675312) != 0;
                string employeeId = string.Empty;
                string str2 = string.Empty;
                string fieldName = this.grid.CurrentColumnName;
                // The AllowEdit flag read here is the per-column setting written by LoadLayout and
                // LayoutGrid, and it gates the bulk value change below.
                bool allowEdit = this.grid.ViewGrid.Columns[fieldName].OptionsColumn.AllowEdit;
                int[] selectedRows = this.grid.ViewGrid.GetSelectedRows();
                // Both ids are read only when the focused handle reaches a constant threshold;
                // otherwise employeeId stays empty and nothing below runs.
                if (this.grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(675316))
                {
                    employeeId = this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4996)).ToString();
                    str2 = this.grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(1110)).ToString();
                }
                if (employeeId != string.Empty)
                {
                    string name = ((ToolStripMenuItem) sender).Name;
                    // Bulk value change. It is refused with an error when the current column does
                    // not allow edits, and does nothing when no rows are selected.
                    if (name == StringTable.Get(658457))
                    {
                        if (!allowEdit)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(30739), StringTable.Get(30788)));
                        }
                        else if (selectedRows.Length != 0)
                        {
                            // Selected handles become DataRow references before the value dialog
                            // opens. Holding rows rather than handles keeps the targets fixed even
                            // if writing the new value re-sorts or re-filters the view and shifts
                            // handles. Handles below a constant threshold are skipped.
                            ArrayList bookmarks = new ArrayList();
                            for (int i = IntConstants.Get(675320); i < this.grid.ViewGrid.SelectedRowsCount; i += IntConstants.Get(675328))
                            {
                                if (selectedRows[i] >= IntConstants.Get(675324))
                                {
                                    bookmarks.Add(this.grid.ViewGrid.GetDataRow(selectedRows[i]));
                                }
                            }
                            GridColumn column = this.grid.ViewGrid.Columns[fieldName];
                            // FrmAdd_Value_Column receives the GridColumn itself and returns the
                            // chosen value in its value field.
                            FrmAdd_Value_Column column2 = new FrmAdd_Value_Column(base.GARRERIAMain, column);
                            if (column2.ShowDialog() == (DialogResult) IntConstants.Get(675332))
                            {
                                try
                                {
                                    // BeginUpdate stops repaints while rows are written. The
                                    // finally ensures EndUpdate runs even if an assignment throws,
                                    // for example on a value the column's data type rejects.
                                    this.grid.ViewGrid.BeginUpdate();
                                    for (int j = IntConstants.Get(675336); j < bookmarks.Count; j += IntConstants.Get(675340))
                                    {
                                        DataRow row = (DataRow) bookmarks[j];
                                        // Each value goes straight into the DataTable row and its
                                        // edit is ended; nothing in this handler saves it further.
                                        row[fieldName] = column2.value;
                                        row.EndEdit();
                                    }
                                }
                                finally
                                {
                                    this.grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                    else if (name == StringTable.Get(1731721))
                    {
                        // Opens the uniform edit list for the focused employee with two flags
                        // taken from constants; a matching dialog result marks the data as
                        // changed.
                        FrmHr_Employee_Uniform_EditList list = new FrmHr_Employee_Uniform_EditList(base.GARRERIAMain, employeeId, IntConstants.Get(675344) != 0, IntConstants.Get(675348) != 0);
                        if (list.ShowDialog() == (DialogResult) IntConstants.Get(675352))
                        {
                            data_changed = IntConstants.Get(675356) != 0;
                        }
                    }
                    else if (name == StringTable.Get(1607211))
                    {
                        // Opens the leave form for the focused employee and str2, using the
                        // current year's first and last days from GARRERIAMain.
                        FrmHr_Employee_Leave_New_By_Employee employee = new FrmHr_Employee_Leave_New_By_Employee(base.GARRERIAMain, base.GARRERIAMain.DayStartOfCurrentYear, base.GARRERIAMain.DayEndOfCurrentYear, employeeId, str2, IntConstants.Get(675360) != 0);
                        if (employee.ShowDialog() == (DialogResult) IntConstants.Get(675364))
                        {
                            data_changed = IntConstants.Get(675368) != 0;
                        }
                    }
                    // A failed reload is reported through BackgroundProcessException, so the
                    // handler ends normally.
                    if (data_changed)
                    {
                        try
                        {
                            this.hr_Employee_Uniform_Exp_View.LoadData();
                        }
                        catch (GARRERIAException exception)
                        {
                            base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Reloads the view for the range in the date boxes. Both dates are parsed with the
        /// application's culture format, garreriaCheckCom2 becomes Is_Find_StartDate, and then
        /// LoadData runs. Start_Date and End_Date are set on the object directly while first_Date
        /// and last_Date stay unchanged, so a later call to this form's LoadData goes back to those
        /// stored dates. Any exception hides the wait dialog and goes to ProcessException.
        /// </summary>
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                this.waitDialogForm = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(197157), StringTable.Get(197202)), new Size(IntConstants.Get(675372), IntConstants.Get(675376)));
                // Convert.ToDateTime is given the culture's DateTimeFormat, so text in the box is
                // read with the same date pattern the application uses.
                this.hr_Employee_Uniform_Exp_View.Start_Date = Convert.ToDateTime(this.garreriaDateCom3.DateTime.EditValue, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                this.hr_Employee_Uniform_Exp_View.End_Date = Convert.ToDateTime(this.garreriaDateCom2.DateTime.EditValue, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                this.hr_Employee_Uniform_Exp_View.Is_Find_StartDate = this.garreriaCheckCom2.CheckBox.Checked;
                this.hr_Employee_Uniform_Exp_View.LoadData();
                this.garreriaTextCom5.Textbox.EditValue = this.grid.ViewGrid.RowCount.ToString();
                // The marked count restarts from a constant because the reloaded rows replace the
                // previous ones.
                this.selectedCount = IntConstants.Get(675380);
                this.waitDialogForm.Hide();
            }
            catch (Exception exception)
            {
                if (this.waitDialogForm != null)
                {
                    this.waitDialogForm.Hide();
                }
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// After a yes/no confirmation, creates one Hr_Employee_Uniform record for each marked row
        /// of the view's DataTable. It first recounts the marked rows (those whose check column
        /// equals a constant) into selectedCount for the message. It then starts a fresh
        /// hr_Employee_Uniform, copies fields from each marked row into a new row from AddNew, and
        /// calls UpdateData once per row. Success reloads the view and sets the form's
        /// DialogResult, no processed row gives an error, and an exception stops the loop and names
        /// the row being handled.
        /// </summary>
        private void garreriaButton3_Click(object sender, EventArgs e)
        {
            this.selectedCount = IntConstants.Get(675416);
            // The count runs over DataTable.Rows, not the view. Marked rows hidden by the filter
            // row are therefore counted here and also processed below.
            foreach (DataRow row in this.DataObject.DataTable.Rows)
            {
                if (Convert.ToInt16(row[StringTable.Get(11905)]) == IntConstants.Get(675420))
                {
                    this.selectedCount += IntConstants.Get(675424);
                }
            }
            // The question is assembled from five pieces: a localized lead text, a fixed string,
            // the count, another fixed string and a localized tail.
            string[] messages = new string[IntConstants.Get(675428)];
            messages[IntConstants.Get(675432)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1731750), StringTable.Get(1731855));
            messages[IntConstants.Get(675436)] = StringTable.Get(8584);
            messages[IntConstants.Get(675440)] = this.selectedCount.ToString();
            messages[IntConstants.Get(675444)] = StringTable.Get(4915);
            messages[IntConstants.Get(675448)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(198176), StringTable.Get(198207));
            // The work runs only when the answer differs from the constant result.
            if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(messages)) != (DialogResult) IntConstants.Get(675452))
            {
                // A new wait dialog is created for this run, and every branch below hides and
                // disposes it.
                this.waitDialogForm = new WaitDialogForm(StringTable.Get(60086), base.GARRERIAMain.MsgManager.Localize(StringTable.Get(197927)), new Size(IntConstants.Get(675456), IntConstants.Get(675460)));
                // The old object is cleared and replaced, so rows added in an earlier run are not
                // saved again with this one.
                if (this.hr_Employee_Uniform != null)
                {
                    this.hr_Employee_Uniform.Clear();
                    this.hr_Employee_Uniform = new Hr_Employee_Uniform(base.GARRERIAMain);
                }
                else
                {
                    this.hr_Employee_Uniform = new Hr_Employee_Uniform(base.GARRERIAMain);
                }
                // str2 and str3 hold the current row's ids and are declared outside the try so the
                // catch can name the row that failed. processedCount numbers rows for the progress
                // caption, and str4 gathers every processed id between two fixed strings.
                string str2 = string.Empty;
                string str3 = string.Empty;
                int processedCount = IntConstants.Get(675464);
                string str4 = string.Empty;
                try
                {
                    foreach (DataRow row2 in this.DataObject.DataTable.Rows)
                    {
                        // Rows whose RowState equals a constant are skipped before any field is
                        // read.
                        if (row2.RowState == (DataRowState) IntConstants.Get(675468))
                        {
                            continue;
                        }
                        if (Convert.ToInt16(row2[StringTable.Get(11905)]) == IntConstants.Get(675472))
                        {
                            // AddNew supplies the target row; columns not set below keep whatever
                            // AddNew put in them.
                            DataRow row3 = this.hr_Employee_Uniform.AddNew();
                            // The trimmed copies feed only messages and EMPLOYEE_ID; the field
                            // copy below uses the untrimmed cell.
                            str2 = row2[StringTable.Get(4996)].ToString().Trim();
                            str4 = string.Concat(str4, StringTable.Get(6511), str2, StringTable.Get(182151));
                            str3 = row2[StringTable.Get(1110)].ToString().Trim();
                            processedCount += IntConstants.Get(675476);
                            row3[StringTable.Get(4996)] = row2[StringTable.Get(4996)];
                            // The source column StringTable.Get(1731538) and the target
                            // StringTable.Get(1476981) are bound in BindGrid to the same lookup
                            // table, value field and display field, so both show values from one
                            // list.
                            row3[StringTable.Get(1476981)] = row2[StringTable.Get(1731538)];
                            // Only the date part is kept: a source value of 14:30 on some day
                            // becomes midnight of that day. The value must convert to DateTime,
                            // otherwise the exception reaches the catch below.
                            row3[StringTable.Get(1210)] = Convert.ToDateTime(row2[StringTable.Get(1731606)]).Date;
                            row3[StringTable.Get(1231)] = row2[StringTable.Get(1731647)];
                            row3[StringTable.Get(1477565)] = row2[StringTable.Get(1731573)];
                            // The date for StringTable.Get(1730977) comes from garreriaDateCom1
                            // only when its value is not null, not DBNull and not empty text. Each
                            // of those three cases falls back to the row's own
                            // StringTable.Get(1731507) value.
                            if (this.garreriaDateCom1.DateTime.EditValue != null)
                            {
                                if (this.garreriaDateCom1.DateTime.EditValue != DBNull.Value)
                                {
                                    if (this.garreriaDateCom1.DateTime.EditValue.ToString() == string.Empty)
                                    {
                                        row3[StringTable.Get(1730977)] = row2[StringTable.Get(1731507)];
                                    }
                                    else
                                    {
                                        row3[StringTable.Get(1730977)] = Convert.ToDateTime(this.garreriaDateCom1.DateTime.EditValue, base.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                    }
                                }
                                else
                                {
                                    row3[StringTable.Get(1730977)] = row2[StringTable.Get(1731507)];
                                }
                            }
                            else
                            {
                                row3[StringTable.Get(1730977)] = row2[StringTable.Get(1731507)];
                            }
                            row3[StringTable.Get(10931)] = row2[StringTable.Get(1731684)];
                            // The text taken from the source row wins when it is not empty.
                            // Otherwise the value typed in garreriaTextCom2 is used. If both are
                            // empty, the target column keeps whatever AddNew gave it.
                            if (row2[StringTable.Get(1731482)].ToString() != string.Empty)
                            {
                                row3[StringTable.Get(1730956)] = row2[StringTable.Get(1731482)].ToString();
                            }
                            else if (Convert.ToString(this.garreriaTextCom2.Textbox.EditValue) != string.Empty)
                            {
                                row3[StringTable.Get(1730956)] = this.garreriaTextCom2.Textbox.EditValue.ToString();
                            }
                            // EndEdit commits the new row before EMPLOYEE_ID is set and UpdateData
                            // runs.
                            row3.EndEdit();
                            // EMPLOYEE_ID on the business object is set to the current row's
                            // trimmed id before each UpdateData.
                            this.hr_Employee_Uniform.EMPLOYEE_ID = str2;
                            // DoEvents lets the wait dialog repaint between rows. The caption
                            // shows the localized lead, processedCount, str2 and str3 joined by
                            // fixed strings.
                            Application.DoEvents();
                            string[] captions = new string[IntConstants.Get(675480)];
                            captions[IntConstants.Get(675484)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1731970), StringTable.Get(1732011));
                            captions[IntConstants.Get(675488)] = StringTable.Get(198350);
                            captions[IntConstants.Get(675492)] = processedCount.ToString();
                            captions[IntConstants.Get(675496)] = StringTable.Get(8512);
                            captions[IntConstants.Get(675500)] = str2;
                            captions[IntConstants.Get(675504)] = StringTable.Get(8512);
                            captions[IntConstants.Get(675508)] = str3;
                            this.waitDialogForm.SetCaption(string.Concat(captions));
                            Application.DoEvents();
                            // Saving happens per row, so if a later row throws, the rows before it
                            // have already gone through UpdateData.
                            this.hr_Employee_Uniform.UpdateData();
                        }
                    }
                    // str4 gains a piece for every row that was processed. A non-empty str4
                    // therefore means at least one document was built, and an empty one means
                    // nothing was ticked. It acts as the success flag instead of processedCount.
                    if (str4.Length > IntConstants.Get(675512))
                    {
                        // The view is reloaded first so the grid reflects the saved records, and
                        // only then is the dialog closed and success reported.
                        this.hr_Employee_Uniform_Exp_View.LoadData();
                        this.waitDialogForm.Hide();
                        this.waitDialogForm.Dispose();
                        GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1732074), StringTable.Get(1732133)));
                        // Assigning DialogResult closes the form when it is shown modally, unless
                        // the value is None.
                        base.DialogResult = (DialogResult) IntConstants.Get(675524);
                    }
                    else
                    {
                        // Reached when no row passed the marked test, so no record was built.
                        this.waitDialogForm.Hide();
                        this.waitDialogForm.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(400252), StringTable.Get(400285)));
                    }
                }
                catch (Exception exception)
                {
                    // Shows a localized message carrying str2 and str3 of the row in progress,
                    // then the full exception text as a second message.
                    this.waitDialogForm.Hide();
                    this.waitDialogForm.Dispose();
                    string[] textArr2 = new string[IntConstants.Get(675528)];
                    textArr2[IntConstants.Get(675532)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(57665), StringTable.Get(1732172));
                    textArr2[IntConstants.Get(675536)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(198176), StringTable.Get(198207));
                    textArr2[IntConstants.Get(675540)] = StringTable.Get(4915);
                    textArr2[IntConstants.Get(675544)] = str2;
                    textArr2[IntConstants.Get(675548)] = StringTable.Get(8512);
                    textArr2[IntConstants.Get(675552)] = str3;
                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(textArr2));
                    GARRERIAMessageBox.ShowErrorMessage(exception.ToString());
                }
            }
        }

        /// <summary>
        /// Empties hr_Employee_Uniform by clearing it and replacing it with a new instance; it
        /// touches neither the grid nor the view data.
        /// </summary>
        private void garreriaButton2_Click(object sender, EventArgs e)
        {
            if (this.hr_Employee_Uniform != null)
            {
                this.hr_Employee_Uniform.Clear();
                this.hr_Employee_Uniform = new Hr_Employee_Uniform(base.GARRERIAMain);
            }
            else
            {
                this.hr_Employee_Uniform = new Hr_Employee_Uniform(base.GARRERIAMain);
            }
        }

        /// <summary>
        /// Writes a constant into the check column of each row in the view and moves selectedCount
        /// by a constant for each row. The bound is grid.ViewGrid.RowCount taken once, so only rows
        /// currently shown are changed; with 40 rows shown the loop stops before handle 40.
        /// garreriaButton3_Click, by contrast, works over the whole DataTable. The label text is
        /// looked up with a key made from the control's name and a suffix for the new state.
        /// </summary>
        private void garreriaCheckCom1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.garreriaCheckCom1.CheckBox.Checked)
            {
                this.garreriaCheckCom1.LabelText = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.garreriaCheckCom1.Name + StringTable.Get(60618), StringTable.Get(198488));
                for (int i = IntConstants.Get(675384), rowCount = this.grid.ViewGrid.RowCount; i < rowCount; i += IntConstants.Get(675396))
                {
                    this.grid.ViewGrid.SetRowCellValue(i, StringTable.Get(11905), IntConstants.Get(675388));
                    this.selectedCount += IntConstants.Get(675392);
                }
            }
            else
            {
                this.garreriaCheckCom1.LabelText = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.garreriaCheckCom1.Name + StringTable.Get(60736), StringTable.Get(198553));
                for (int j = IntConstants.Get(675400), rowCount = this.grid.ViewGrid.RowCount; j < rowCount; j += IntConstants.Get(675412))
                {
                    this.grid.ViewGrid.SetRowCellValue(j, StringTable.Get(11905), IntConstants.Get(675404));
                    this.selectedCount -= IntConstants.Get(675408);
                }
            }
        }

        /// <summary>
        /// Changes only garreriaButton1's tooltip. The lookup key is the current tooltip plus a
        /// suffix chosen by the check state, with a fixed fallback text. The checkbox value itself
        /// is read later, when garreriaButton1_Click reloads.
        /// </summary>
        private void garreriaCheckCom2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.garreriaCheckCom2.CheckBox.Checked)
            {
                this.garreriaButton1.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.garreriaButton1.ToolTip + StringTable.Get(1607342), StringTable.Get(1619913));
            }
            else
            {
                this.garreriaButton1.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText(this.garreriaButton1.ToolTip + StringTable.Get(1607456), StringTable.Get(995826));
            }
        }

        /// <summary>
        /// Defines every grid column from the view object's field info and then binds. CreateGrid
        /// runs first and BindData last, and the calls in between pick a text, date, number,
        /// check-header or multi-column combo editor per field. Combo columns take their lists from
        /// tables in the same DataSet, except one that uses Hr_Employee_Sex's list.
        /// </summary>
        public override void BindGrid()
        {
            int vAT_Round_Number = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(90086)));
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(674292) != 0, IntConstants.Get(674296) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(674300) != 0, IntConstants.Get(674304) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(674308) != 0, IntConstants.Get(674312) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731321)), IntConstants.Get(674316) != 0, IntConstants.Get(674320) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1730956)), IntConstants.Get(674324) != 0, IntConstants.Get(674328) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1730977)), "", "");
            // Combo columns take the DataSet table holding the list, then the display field, then
            // the value field.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(1476981)), this.DataObject.DataSet.Tables[StringTable.Get(138793)], StringTable.Get(1477012), StringTable.Get(1476981), (ComboComType) IntConstants.Get(674332), IntConstants.Get(674336) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1477477)), IntConstants.Get(674340) != 0, IntConstants.Get(674344) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1477518)), IntConstants.Get(674348) != 0, IntConstants.Get(674352) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731350)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731387)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731420)), IntConstants.Get(674356) != 0, IntConstants.Get(674360) != 0);
            // Number columns take a format argument from a constant.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731453)), IntConstants.Get(674364));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731482)), IntConstants.Get(674368) != 0, IntConstants.Get(674372) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731507)), "", "");
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731538)), this.DataObject.DataSet.Tables[StringTable.Get(138793)], StringTable.Get(1477012), StringTable.Get(1476981), (ComboComType) IntConstants.Get(674376), IntConstants.Get(674380) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731573)), IntConstants.Get(674384));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731606)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731647)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1731684)), IntConstants.Get(674388) != 0, IntConstants.Get(674392) != 0);
            // This check-header column is the mark read by garreriaButton3_Click and written by
            // garreriaCheckCom1.
            this.grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo(StringTable.Get(11905)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(674396) != 0, IntConstants.Get(674400) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(674404) != 0, IntConstants.Get(674408) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(552277)), IntConstants.Get(674412) != 0, IntConstants.Get(674416) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(200098)), IntConstants.Get(674420) != 0, IntConstants.Get(674424) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(674428) != 0, IntConstants.Get(674432) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(5273)), this.DataObject.DataSet.Tables[StringTable.Get(23615)], StringTable.Get(5304), StringTable.Get(5273), (ComboComType) IntConstants.Get(674436), IntConstants.Get(674440) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(329986)), IntConstants.Get(674444) != 0, IntConstants.Get(674448) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1262350)), IntConstants.Get(674452) != 0, IntConstants.Get(674456) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609037)), IntConstants.Get(674460) != 0, IntConstants.Get(674464) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609082)), IntConstants.Get(674468) != 0, IntConstants.Get(674472) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(674476) != 0, IntConstants.Get(674480) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(674484) != 0, IntConstants.Get(674488) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300950)), IntConstants.Get(674492) != 0, IntConstants.Get(674496) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(724299)), IntConstants.Get(674500) != 0, IntConstants.Get(674504) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3536)), IntConstants.Get(674508) != 0, IntConstants.Get(674512) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3606)), IntConstants.Get(674516) != 0, IntConstants.Get(674520) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1099506)), IntConstants.Get(674524) != 0, IntConstants.Get(674528) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(668828)), IntConstants.Get(674532) != 0, IntConstants.Get(674536) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25922)), IntConstants.Get(674540) != 0, IntConstants.Get(674544) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25966)), IntConstants.Get(674548) != 0, IntConstants.Get(674552) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1099551)), IntConstants.Get(674556) != 0, IntConstants.Get(674560) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1099580)), IntConstants.Get(674564) != 0, IntConstants.Get(674568) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1210)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1231)), "", "");
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(196803)), this.DataObject.DataSet.Tables[StringTable.Get(80952)], StringTable.Get(199022), StringTable.Get(196803), (ComboComType) IntConstants.Get(674572), IntConstants.Get(674576) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(196699)), IntConstants.Get(674580) != 0, IntConstants.Get(674584) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(196936)), IntConstants.Get(674588) != 0, IntConstants.Get(674592) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(674596) != 0, IntConstants.Get(674600) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(674604) != 0, IntConstants.Get(674608) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            // This column's list comes from Hr_Employee_Sex, not from a table in the view's
            // DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(base.GARRERIAMain));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(674612) != 0, IntConstants.Get(674616) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(674620) != 0, IntConstants.Get(674624) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(674628) != 0, IntConstants.Get(674632) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(25741)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25780)), IntConstants.Get(674636) != 0, IntConstants.Get(674640) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25821)), IntConstants.Get(674644) != 0, IntConstants.Get(674648) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(49918)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49078)), IntConstants.Get(674652) != 0, IntConstants.Get(674656) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50049)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49119)), IntConstants.Get(674660) != 0, IntConstants.Get(674664) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50172)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49148)), IntConstants.Get(674668) != 0, IntConstants.Get(674672) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(364106)), IntConstants.Get(674676) != 0, IntConstants.Get(674680) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(612621)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612664)), IntConstants.Get(674684) != 0, IntConstants.Get(674688) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(674692) != 0, IntConstants.Get(674696) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(674700) != 0, IntConstants.Get(674704) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(674708) != 0, IntConstants.Get(674712) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(674716) != 0, IntConstants.Get(674720) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(674724) != 0, IntConstants.Get(674728) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49551)), IntConstants.Get(674732) != 0, IntConstants.Get(674736) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(181383)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(181414)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.Get(674740) != 0, IntConstants.Get(674744) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(674748) != 0, IntConstants.Get(674752) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(674756) != 0, IntConstants.Get(674760) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(674764) != 0, IntConstants.Get(674768) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612798)), IntConstants.Get(674772) != 0, IntConstants.Get(674776) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.Get(674780) != 0, IntConstants.Get(674784) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612864)), IntConstants.Get(674788) != 0, IntConstants.Get(674792) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609289)), IntConstants.Get(674796));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609302)), IntConstants.Get(674800));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609317)), IntConstants.Get(674804) != 0, IntConstants.Get(674808) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609350)), IntConstants.Get(674812) != 0, IntConstants.Get(674816) != 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(401856)), IntConstants.Get(674820));
            // BindData runs after every column above has been defined.
            this.grid.BindData();
        }

        /// <summary>
        /// Builds the tree from the DataSet table keyed by StringTable.Get(3119), with
        /// StringTable.Get(3162) as id and StringTable.Get(10391) as parent; these are the fields
        /// the constructor passes to the base as relation keys. Three text columns follow, then
        /// BindData.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(674824) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(674828) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(674832) != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Only resizes the row indicator to fit the current row count after tree focus moves.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Column headers wrap their text. A header whose field name has the marker
        /// StringTable.Get(1607035) at a fixed distance from its end, set by a constant, is drawn
        /// green with a constant font style. Exceptions are swallowed so a drawing error does not
        /// stop header painting.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = (WordWrap) IntConstants.Get(675288);
                    if (e.Column.FieldName.LastIndexOf(StringTable.Get(1607035)) == (e.Column.FieldName.Length - IntConstants.Get(675292)))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, (FontStyle) IntConstants.Get(675296));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits any pending edit, then returns the same constant status whatever was edited, so
        /// the result never depends on the data.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            this.EndEdit();
            return (ChangedStatus) IntConstants.Get(675272);
        }

        /// <summary>
        /// Disposes the designer container, including the context menu, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Looks up the list form for a table name in the shared GetTypeDic; edit-detail forms come
        /// from GetTypeHRMDic below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// On the first call it creates the view object for a computed range and keeps a typed
        /// reference to it. Later calls push first_Date and last_Date into it and reload. The first
        /// range starts on a day of the current month set by a constant and ends a constant number
        /// of months plus a constant number of days later.
        /// </summary>
        public override void LoadData()
        {
            if (this.hr_Employee_Uniform_Exp_View == null)
            {
                this.first_Date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, IntConstants.Get(674276));
                this.last_Date = this.first_Date.AddMonths(IntConstants.Get(674280)).AddDays(IntConstants.GetDouble(674284));
                base.DataObject = new Hr_Employee_Uniform_Exp_View(base.GARRERIAMain, this.first_Date, this.last_Date);
                this.hr_Employee_Uniform_Exp_View = (Hr_Employee_Uniform_Exp_View) this.DataObject;
            }
            else
            {
                // Later calls use the stored fields, not the date boxes, so a range loaded by
                // garreriaButton1 is replaced here.
                this.hr_Employee_Uniform_Exp_View.Start_Date = this.first_Date;
                this.hr_Employee_Uniform_Exp_View.End_Date = this.last_Date;
                this.hr_Employee_Uniform_Exp_View.LoadData();
            }
        }

        /// <summary>
        /// Runs the base layout first, then sets toolbar visibility, the window state and the
        /// filter row. It also sets AllowEdit for each named column, all defined in BindGrid.
        /// NewVisible and DeleteVisible are each assigned twice, and the later value is the one
        /// that stays. LayoutGrid also writes AllowEdit, so whichever of the two runs last decides
        /// the flag that change_data_column_Click checks.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = (BarItemVisibility) IntConstants.Get(674836);
            base.ToolBar.CopyVisible = (BarItemVisibility) IntConstants.Get(674840);
            base.ToolBar.DeleteVisible = (BarItemVisibility) IntConstants.Get(674844);
            base.ToolBar.NewVisible = (BarItemVisibility) IntConstants.Get(674848);
            base.ToolBar.SaveVisible = (BarItemVisibility) IntConstants.Get(674852);
            base.ToolBar.SaveNewVisible = (BarItemVisibility) IntConstants.Get(674856);
            base.ToolBar.SaveCloseVisible = (BarItemVisibility) IntConstants.Get(674860);
            base.ToolBar.DeleteVisible = (BarItemVisibility) IntConstants.Get(674864);
            base.ToolBar.EditVisible = (BarItemVisibility) IntConstants.Get(674868);
            base.WindowState = (FormWindowState) IntConstants.Get(674872);
            // The filter row hides rows from the view, which limits what garreriaCheckCom1 ticks
            // but not what garreriaButton3_Click counts and processes.
            this.grid.ShowFilterRow();
            this.garreriaTextCom5.Textbox.Enabled = IntConstants.Get(674876) != 0;
            this.garreriaButton2.Visible = IntConstants.Get(674880) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(674884) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(674888) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(300911)].OptionsColumn.AllowEdit = IntConstants.Get(674892) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(674896) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3724)].OptionsColumn.AllowEdit = IntConstants.Get(674900) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = IntConstants.Get(674904) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49032)].OptionsColumn.AllowEdit = IntConstants.Get(674908) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(28117)].OptionsColumn.AllowEdit = IntConstants.Get(674912) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25718)].OptionsColumn.AllowEdit = IntConstants.Get(674916) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25741)].OptionsColumn.AllowEdit = IntConstants.Get(674920) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25780)].OptionsColumn.AllowEdit = IntConstants.Get(674924) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25821)].OptionsColumn.AllowEdit = IntConstants.Get(674928) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49918)].OptionsColumn.AllowEdit = IntConstants.Get(674932) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49078)].OptionsColumn.AllowEdit = IntConstants.Get(674936) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(50049)].OptionsColumn.AllowEdit = IntConstants.Get(674940) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49119)].OptionsColumn.AllowEdit = IntConstants.Get(674944) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(50172)].OptionsColumn.AllowEdit = IntConstants.Get(674948) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49148)].OptionsColumn.AllowEdit = IntConstants.Get(674952) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49417)].OptionsColumn.AllowEdit = IntConstants.Get(674956) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49438)].OptionsColumn.AllowEdit = IntConstants.Get(674960) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49459)].OptionsColumn.AllowEdit = IntConstants.Get(674964) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = IntConstants.Get(674968) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = IntConstants.Get(674972) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(49551)].OptionsColumn.AllowEdit = IntConstants.Get(674976) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(364106)].OptionsColumn.AllowEdit = IntConstants.Get(674980) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612621)].OptionsColumn.AllowEdit = IntConstants.Get(674984) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612664)].OptionsColumn.AllowEdit = IntConstants.Get(674988) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(181383)].OptionsColumn.AllowEdit = IntConstants.Get(674992) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(26092)].OptionsColumn.AllowEdit = IntConstants.Get(674996) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(181414)].OptionsColumn.AllowEdit = IntConstants.Get(675000) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612299)].OptionsColumn.AllowEdit = IntConstants.Get(675004) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(286631)].OptionsColumn.AllowEdit = IntConstants.Get(675008) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(422047)].OptionsColumn.AllowEdit = IntConstants.Get(675012) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(422086)].OptionsColumn.AllowEdit = IntConstants.Get(675016) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612798)].OptionsColumn.AllowEdit = IntConstants.Get(675020) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612827)].OptionsColumn.AllowEdit = IntConstants.Get(675024) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(612864)].OptionsColumn.AllowEdit = IntConstants.Get(675028) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(675032) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(675036) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(675040) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25922)].OptionsColumn.AllowEdit = IntConstants.Get(675044) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1210)].OptionsColumn.AllowEdit = IntConstants.Get(675048) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1231)].OptionsColumn.AllowEdit = IntConstants.Get(675052) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(196803)].OptionsColumn.AllowEdit = IntConstants.Get(675056) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(196699)].OptionsColumn.AllowEdit = IntConstants.Get(675060) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(196936)].OptionsColumn.AllowEdit = IntConstants.Get(675064) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(10931)].OptionsColumn.AllowEdit = IntConstants.Get(675068) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.Get(675072) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(300950)].OptionsColumn.AllowEdit = IntConstants.Get(675076) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(724299)].OptionsColumn.AllowEdit = IntConstants.Get(675080) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(329986)].OptionsColumn.AllowEdit = IntConstants.Get(675084) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(401856)].OptionsColumn.AllowEdit = IntConstants.Get(675088) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25966)].OptionsColumn.AllowEdit = IntConstants.Get(675092) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1099551)].OptionsColumn.AllowEdit = IntConstants.Get(675096) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1099580)].OptionsColumn.AllowEdit = IntConstants.Get(675100) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1262350)].OptionsColumn.AllowEdit = IntConstants.Get(675104) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609037)].OptionsColumn.AllowEdit = IntConstants.Get(675108) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609082)].OptionsColumn.AllowEdit = IntConstants.Get(675112) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(675116) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(552277)].OptionsColumn.AllowEdit = IntConstants.Get(675120) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(200098)].OptionsColumn.AllowEdit = IntConstants.Get(675124) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.Get(675128) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.Get(675132) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1099506)].OptionsColumn.AllowEdit = IntConstants.Get(675136) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(668828)].OptionsColumn.AllowEdit = IntConstants.Get(675140) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609289)].OptionsColumn.AllowEdit = IntConstants.Get(675144) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609302)].OptionsColumn.AllowEdit = IntConstants.Get(675148) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609317)].OptionsColumn.AllowEdit = IntConstants.Get(675152) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1609350)].OptionsColumn.AllowEdit = IntConstants.Get(675156) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1730956)].OptionsColumn.AllowEdit = IntConstants.Get(675160) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1476981)].OptionsColumn.AllowEdit = IntConstants.Get(675164) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731350)].OptionsColumn.AllowEdit = IntConstants.Get(675168) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731387)].OptionsColumn.AllowEdit = IntConstants.Get(675172) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1730977)].OptionsColumn.AllowEdit = IntConstants.Get(675176) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1477477)].OptionsColumn.AllowEdit = IntConstants.Get(675180) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1477518)].OptionsColumn.AllowEdit = IntConstants.Get(675184) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731420)].OptionsColumn.AllowEdit = IntConstants.Get(675188) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731453)].OptionsColumn.AllowEdit = IntConstants.Get(675192) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731482)].OptionsColumn.AllowEdit = IntConstants.Get(675196) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731538)].OptionsColumn.AllowEdit = IntConstants.Get(675200) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731573)].OptionsColumn.AllowEdit = IntConstants.Get(675204) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731606)].OptionsColumn.AllowEdit = IntConstants.Get(675208) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731647)].OptionsColumn.AllowEdit = IntConstants.Get(675212) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731507)].OptionsColumn.AllowEdit = IntConstants.Get(675216) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1731684)].OptionsColumn.AllowEdit = IntConstants.Get(675220) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(11905)].OptionsColumn.AllowEdit = IntConstants.Get(675224) != 0;
        }

        /// <summary>
        /// Restores each column's saved layout from GridManager, looked up by this form's Name, a
        /// grid key and the field name. The first pass gives each column its saved VisibleIndex,
        /// defaulting to its AbsoluteIndex; in DevExpress a negative VisibleIndex hides a column,
        /// so this pass settles which columns are shown. The second pass renumbers shown columns
        /// consecutively in collection order from a constant, so the saved order among them gives
        /// way to collection order. Hidden columns keep their saved index.
        /// </summary>
        protected override void LayoutGrid()
        {
            this.grid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(675228) != 0;
            this.grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(675232);
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                column.VisibleIndex = base.GARRERIAMain.GridManager.ResolveIntWithDefault(base.Name, StringTable.Get(24628), column.FieldName, column.AbsoluteIndex);
            }
            int defaultIndex = IntConstants.Get(675236);
            bool hasSummary = IntConstants.Get(675240) != 0;
            foreach (GridColumn column2 in this.grid.ViewGrid.Columns)
            {
                // The saved info for this column supplies width, editability, filtering, caption,
                // fixing and summary settings.
                GARRERIAGridColumnInfo gridInfo = base.GARRERIAMain.GridManager.LoadColumnInfo(base.Name, StringTable.Get(24628), column2.FieldName);
                if (column2.Visible)
                {
                    column2.VisibleIndex = defaultIndex;
                    defaultIndex += IntConstants.Get(675244);
                }
                else
                {
                    column2.VisibleIndex = gridInfo.VisibleIndex;
                }
                // The saved width is kept unless it is narrower than the caption length times a
                // constant. For a 12-character caption, the saved width is compared with 12 times
                // that constant and, if smaller, replaced by 12 times a second constant.
                if (gridInfo.Width < (gridInfo.DisplayName.Length * IntConstants.Get(675248)))
                {
                    column2.Width = gridInfo.DisplayName.Length * IntConstants.Get(675252);
                }
                else
                {
                    column2.Width = gridInfo.Width;
                }
                column2.OptionsColumn.AllowEdit = gridInfo.Enabled;
                column2.OptionsFilter.AllowFilter = gridInfo.Filtered;
                column2.Caption = gridInfo.DisplayName;
                // FixColumn selects between two FixedStyle values taken from constants.
                column2.Fixed = (FixedStyle) (gridInfo.FixColumn ? IntConstants.Get(675260) : IntConstants.Get(675256));
                // Any column marked IsSum gets a summary of its SumType and turns the footer on
                // after the loop, whatever the first line of this method set.
                if (gridInfo.IsSum)
                {
                    this.grid.SetSummary(column2, gridInfo.SumType);
                    hasSummary = IntConstants.Get(675264) != 0;
                }
            }
            if (hasSummary)
            {
                this.grid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(675268) != 0;
            }
            // Japanese and Lao interfaces each get their own grid font.
            if (base.GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont(StringTable.Get(1278));
            }
            if (base.GARRERIAMain.Language == Language.LAOS)
            {
                this.grid.SetFont(StringTable.Get(1311));
            }
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and preselects a constant
        /// index. It then picks the first period in list order whose DayStart is on or before
        /// first_Date and whose DayEnd is on or after last_Date, and stops. With both dates set to
        /// today, as in the constructor, the first period containing today is chosen; if none
        /// contains it, the preselected index stays.
        /// </summary>
        private void SetComboSearchDate(DateTime first_Date, DateTime last_Date)
        {
            ArrayList reportPeriod = ReportPeriod.LoadReportPeriod(base.GARRERIAMain);
            this.garreriaSingleComboCom3.Set(reportPeriod);
            this.garreriaSingleComboCom3.ComboBox.SelectedIndex = IntConstants.Get(675276);
            for (int i = IntConstants.Get(675280); i < this.garreriaSingleComboCom3.ComboBox.Properties.Items.Count; i += IntConstants.Get(675284))
            {
                ReportPeriod period2 = (ReportPeriod) this.garreriaSingleComboCom3.ComboBox.Properties.Items[i];
                if ((period2.DayStart <= first_Date) && (period2.DayEnd >= last_Date))
                {
                    this.garreriaSingleComboCom3.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies the chosen period's DayStart and DayEnd into the start and end date boxes. It
        /// does not reload, so the grid changes only when garreriaButton1 is clicked. Only
        /// GARRERIAException is caught here.
        /// </summary>
        private void garreriaSingleComboCom3_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod selectedItem = (ReportPeriod) this.garreriaSingleComboCom3.ComboBox.SelectedItem;
                this.garreriaDateCom3.DateTime.EditValue = selectedItem.DayStart;
                this.garreriaDateCom2.DateTime.EditValue = selectedItem.DayEnd;
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Designer setup: creates the controls, places them all in the inherited groupTop and
        /// wires their events; groupGrid, groupBox, groupTop and split come from the base form. The
        /// three context-menu items share change_data_column_Click, and the Name each receives here
        /// is what that handler compares against. Sizes, positions and flags come from
        /// IntConstants, texts from StringTable, and button images from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmHr_Employee_Uniform_Exp_View_EditList));
            this.garreriaButton3 = new GARRERIAButton();
            this.garreriaTextCom5 = new GARRERIATextCom();
            this.garreriaButton1 = new GARRERIAButton();
            this.garreriaCheckCom1 = new GARRERIACheckCom();
            this.garreriaDateCom1 = new GARRERIADateCom();
            this.garreriaTextCom2 = new GARRERIATextCom();
            this.garreriaDateCom2 = new GARRERIADateCom();
            this.garreriaDateCom3 = new GARRERIADateCom();
            this.garreriaSingleComboCom3 = new GARRERIASingleComboCom();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsMenu_Refresh = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tsMenu_Forgot = new ToolStripMenuItem();
            this.change_data_column = new ToolStripMenuItem();
            this.garreriaCheckCom2 = new GARRERIACheckCom();
            this.garreriaButton2 = new GARRERIAButton();
            ((ISupportInitialize) this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize) this.groupBox).BeginInit();
            ((ISupportInitialize) this.groupTop).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(675576) != 0;
            this.groupGrid.Location = new Point(IntConstants.Get(675580), IntConstants.Get(675584));
            this.groupGrid.Size = new Size(IntConstants.Get(675588), IntConstants.Get(675592));
            this.groupBox.Size = new Size(IntConstants.Get(675596), IntConstants.Get(675600));
            this.split.Size = new Size(IntConstants.Get(675604), IntConstants.Get(675608));
            this.groupTop.Appearance.BackColor = SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.Get(675612) != 0;
            this.groupTop.Controls.Add(this.garreriaButton2);
            this.groupTop.Controls.Add(this.garreriaCheckCom2);
            this.groupTop.Controls.Add(this.garreriaDateCom2);
            this.groupTop.Controls.Add(this.garreriaDateCom3);
            this.groupTop.Controls.Add(this.garreriaSingleComboCom3);
            this.groupTop.Controls.Add(this.garreriaTextCom2);
            this.groupTop.Controls.Add(this.garreriaDateCom1);
            this.groupTop.Controls.Add(this.garreriaCheckCom1);
            this.groupTop.Controls.Add(this.garreriaButton3);
            this.groupTop.Controls.Add(this.garreriaTextCom5);
            this.groupTop.Controls.Add(this.garreriaButton1);
            this.groupTop.Size = new Size(IntConstants.Get(675616), IntConstants.Get(675620));
            this.garreriaButton3.HelpText = "";
            this.garreriaButton3.Image = (Image) manager.GetObject(StringTable.Get(1732213));
            this.garreriaButton3.Location = new Point(IntConstants.Get(675624), IntConstants.Get(675628));
            this.garreriaButton3.Name = StringTable.Get(1623858);
            this.garreriaButton3.Size = new Size(IntConstants.Get(675632), IntConstants.Get(675636));
            this.garreriaButton3.TabIndex = IntConstants.Get(675640);
            this.garreriaButton3.Text = StringTable.Get(1732262);
            this.garreriaButton3.ToolTip = StringTable.Get(1732279);
            this.garreriaButton3.Click += new EventHandler(this.garreriaButton3_Click);
            this.garreriaTextCom5.BackColor = Color.Transparent;
            this.garreriaTextCom5.CharacterCasing = (CharacterCasing) IntConstants.Get(675644);
            this.garreriaTextCom5.DisableBackColor = Color.WhiteSmoke;
            this.garreriaTextCom5.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(675648), (FontStyle) IntConstants.Get(675652), (GraphicsUnit) IntConstants.Get(675656), (byte) IntConstants.Get(675660));
            this.garreriaTextCom5.HelpText = "";
            this.garreriaTextCom5.IsChanged = IntConstants.Get(675664) != 0;
            this.garreriaTextCom5.LabelLength = IntConstants.Get(675668);
            this.garreriaTextCom5.LabelText = StringTable.Get(197558);
            this.garreriaTextCom5.Location = new Point(IntConstants.Get(675672), IntConstants.Get(675676));
            this.garreriaTextCom5.Name = StringTable.Get(197591);
            this.garreriaTextCom5.Size = new Size(IntConstants.Get(675680), IntConstants.Get(675684));
            this.garreriaTextCom5.TabIndex = IntConstants.Get(675688);
            this.garreriaTextCom5.Text = StringTable.Get(197558);
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = (Image) manager.GetObject(StringTable.Get(11084));
            this.garreriaButton1.Location = new Point(IntConstants.Get(675692), IntConstants.Get(675696));
            this.garreriaButton1.Name = StringTable.Get(11111);
            this.garreriaButton1.Size = new Size(IntConstants.Get(675700), IntConstants.Get(675704));
            this.garreriaButton1.TabIndex = IntConstants.Get(675708);
            this.garreriaButton1.Text = StringTable.Get(754712);
            this.garreriaButton1.ToolTip = StringTable.Get(995826);
            this.garreriaButton1.Click += new EventHandler(this.garreriaButton1_Click);
            this.garreriaCheckCom1.BackColor = Color.Transparent;
            this.garreriaCheckCom1.HelpText = "";
            this.garreriaCheckCom1.LabelLenght = IntConstants.Get(675712);
            this.garreriaCheckCom1.LabelText = StringTable.Get(198553);
            this.garreriaCheckCom1.Location = new Point(IntConstants.Get(675716), IntConstants.Get(675720));
            this.garreriaCheckCom1.Name = StringTable.Get(198786);
            this.garreriaCheckCom1.Size = new Size(IntConstants.Get(675724), IntConstants.Get(675728));
            this.garreriaCheckCom1.TabIndex = IntConstants.Get(675732);
            this.garreriaCheckCom1.Text = StringTable.Get(198553);
            this.garreriaCheckCom1.CheckedChanged += new EventHandler(this.garreriaCheckCom1_CheckedChanged);
            this.garreriaDateCom1.BackColor = Color.Transparent;
            this.garreriaDateCom1.DisableBackColor = Color.WhiteSmoke;
            this.garreriaDateCom1.HelpText = "";
            this.garreriaDateCom1.IsChanged = IntConstants.Get(675736) != 0;
            this.garreriaDateCom1.LabelLength = IntConstants.Get(675740);
            this.garreriaDateCom1.LabelText = StringTable.Get(198813);
            this.garreriaDateCom1.Location = new Point(IntConstants.Get(675744), IntConstants.Get(675748));
            this.garreriaDateCom1.Name = StringTable.Get(1732388);
            this.garreriaDateCom1.Size = new Size(IntConstants.Get(675752), IntConstants.Get(675756));
            this.garreriaDateCom1.TabIndex = IntConstants.Get(675760);
            this.garreriaDateCom1.Text = StringTable.Get(198813);
            this.garreriaTextCom2.BackColor = Color.Transparent;
            this.garreriaTextCom2.CharacterCasing = (CharacterCasing) IntConstants.Get(675764);
            this.garreriaTextCom2.DisableBackColor = Color.WhiteSmoke;
            this.garreriaTextCom2.HelpText = "";
            this.garreriaTextCom2.LabelLength = IntConstants.Get(675768);
            this.garreriaTextCom2.LabelText = StringTable.Get(1732421);
            this.garreriaTextCom2.Location = new Point(IntConstants.Get(675772), IntConstants.Get(675776));
            this.garreriaTextCom2.Name = StringTable.Get(1732440);
            this.garreriaTextCom2.Size = new Size(IntConstants.Get(675780), IntConstants.Get(675784));
            this.garreriaTextCom2.TabIndex = IntConstants.Get(675788);
            this.garreriaTextCom2.Text = StringTable.Get(1732421);
            this.garreriaDateCom2.BackColor = Color.Transparent;
            this.garreriaDateCom2.DisableBackColor = Color.WhiteSmoke;
            this.garreriaDateCom2.HelpText = "";
            this.garreriaDateCom2.IsChanged = IntConstants.Get(675792) != 0;
            this.garreriaDateCom2.LabelLength = IntConstants.Get(675796);
            this.garreriaDateCom2.LabelText = StringTable.Get(56430);
            this.garreriaDateCom2.Location = new Point(IntConstants.Get(675800), IntConstants.Get(675804));
            this.garreriaDateCom2.Name = StringTable.Get(11204);
            this.garreriaDateCom2.Size = new Size(IntConstants.Get(675808), IntConstants.Get(675812));
            this.garreriaDateCom2.TabIndex = IntConstants.Get(675816);
            this.garreriaDateCom2.Text = StringTable.Get(56430);
            this.garreriaDateCom3.BackColor = Color.Transparent;
            this.garreriaDateCom3.DisableBackColor = Color.WhiteSmoke;
            this.garreriaDateCom3.HelpText = "";
            this.garreriaDateCom3.IsChanged = IntConstants.Get(675820) != 0;
            this.garreriaDateCom3.LabelLength = IntConstants.Get(675824);
            this.garreriaDateCom3.LabelText = StringTable.Get(56413);
            this.garreriaDateCom3.Location = new Point(IntConstants.Get(675828), IntConstants.Get(675832));
            this.garreriaDateCom3.Name = StringTable.Get(11244);
            this.garreriaDateCom3.Size = new Size(IntConstants.Get(675836), IntConstants.Get(675840));
            this.garreriaDateCom3.TabIndex = IntConstants.Get(675844);
            this.garreriaDateCom3.Text = StringTable.Get(56413);
            this.garreriaSingleComboCom3.BackColor = Color.Transparent;
            this.garreriaSingleComboCom3.HelpText = "";
            this.garreriaSingleComboCom3.LabelLength = IntConstants.Get(675848);
            this.garreriaSingleComboCom3.LabelText = StringTable.Get(56363);
            this.garreriaSingleComboCom3.Location = new Point(IntConstants.Get(675852), IntConstants.Get(675856));
            this.garreriaSingleComboCom3.Name = StringTable.Get(56386);
            this.garreriaSingleComboCom3.Size = new Size(IntConstants.Get(675860), IntConstants.Get(675864));
            this.garreriaSingleComboCom3.TabIndex = IntConstants.Get(675868);
            this.garreriaSingleComboCom3.Text = StringTable.Get(56363);
            this.garreriaSingleComboCom3.ComboChange += new ComboChangedEventHandler(this.garreriaSingleComboCom3_ComboChange);
            ToolStripItem[] menuItems = new ToolStripItem[IntConstants.Get(675872)];
            menuItems[IntConstants.Get(675876)] = this.tsMenu_Refresh;
            menuItems[IntConstants.Get(675880)] = this.toolStripMenuItem1;
            menuItems[IntConstants.Get(675884)] = this.tsMenu_Forgot;
            menuItems[IntConstants.Get(675888)] = this.change_data_column;
            this.contextMenuStrip1.Items.AddRange(menuItems);
            this.contextMenuStrip1.Name = StringTable.Get(200924);
            this.contextMenuStrip1.Size = new Size(IntConstants.Get(675892), IntConstants.Get(675896));
            this.tsMenu_Refresh.Name = StringTable.Get(1731721);
            this.tsMenu_Refresh.Size = new Size(IntConstants.Get(675900), IntConstants.Get(675904));
            this.tsMenu_Refresh.Text = StringTable.Get(1732467);
            this.tsMenu_Refresh.Click += new EventHandler(this.change_data_column_Click);
            this.toolStripMenuItem1.Name = StringTable.Get(27105);
            this.toolStripMenuItem1.Size = new Size(IntConstants.Get(675908), IntConstants.Get(675912));
            this.tsMenu_Forgot.Name = StringTable.Get(1607211);
            this.tsMenu_Forgot.Size = new Size(IntConstants.Get(675916), IntConstants.Get(675920));
            this.tsMenu_Forgot.Text = StringTable.Get(1615661);
            this.tsMenu_Forgot.Click += new EventHandler(this.change_data_column_Click);
            this.change_data_column.Name = StringTable.Get(658457);
            this.change_data_column.Size = new Size(IntConstants.Get(675924), IntConstants.Get(675928));
            this.change_data_column.Text = StringTable.Get(430372);
            this.change_data_column.Click += new EventHandler(this.change_data_column_Click);
            this.garreriaCheckCom2.BackColor = Color.Transparent;
            this.garreriaCheckCom2.HelpText = "";
            this.garreriaCheckCom2.LabelLenght = IntConstants.Get(675932);
            this.garreriaCheckCom2.LabelText = StringTable.Get(1624123);
            this.garreriaCheckCom2.Location = new Point(IntConstants.Get(675936), IntConstants.Get(675940));
            this.garreriaCheckCom2.Name = StringTable.Get(1607990);
            this.garreriaCheckCom2.Size = new Size(IntConstants.Get(675944), IntConstants.Get(675948));
            this.garreriaCheckCom2.TabIndex = IntConstants.Get(675952);
            this.garreriaCheckCom2.Text = StringTable.Get(1624123);
            this.garreriaCheckCom2.CheckedChanged += new EventHandler(this.garreriaCheckCom2_CheckedChanged);
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = (Image) manager.GetObject(StringTable.Get(430271));
            this.garreriaButton2.Location = new Point(IntConstants.Get(675956), IntConstants.Get(675960));
            this.garreriaButton2.Name = StringTable.Get(204601);
            this.garreriaButton2.Size = new Size(IntConstants.Get(675964), IntConstants.Get(675968));
            this.garreriaButton2.TabIndex = IntConstants.Get(675972);
            this.garreriaButton2.Text = StringTable.Get(1732540);
            this.garreriaButton2.ToolTip = StringTable.Get(1732567);
            this.garreriaButton2.Click += new EventHandler(this.garreriaButton2_Click);
            base.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(675976), IntConstants.FloatResources(675980));
            base.AutoScaleMode = (AutoScaleMode) IntConstants.Get(675984);
            base.ClientSize = new Size(IntConstants.Get(675988), IntConstants.Get(675992));
            base.Name = StringTable.Get(1732684);
            this.Text = StringTable.Get(1732684);
            base.Controls.SetChildIndex(this.groupTop, IntConstants.Get(675996));
            base.Controls.SetChildIndex(this.groupBox, IntConstants.Get(676000));
            base.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(676004));
            ((ISupportInitialize) this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(676008) != 0);
            ((ISupportInitialize) this.groupBox).EndInit();
            ((ISupportInitialize) this.groupTop).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(676012) != 0);
            this.contextMenuStrip1.ResumeLayout(IntConstants.Get(676016) != 0);
            base.ResumeLayout(IntConstants.Get(676020) != 0);
        }
    }
}
