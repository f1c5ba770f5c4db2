/*
 * Presents an editable grid of organization-to-shift assignments, backed by a business object that
 * LoadData creates and whose DataSet BindGrid binds column by column. After binding, two grid
 * event handlers take over: one paints each shift cell with the colour stored on its shift row,
 * and the other writes each edited value into the data set and keeps the three special-shift flags
 * in step with the chosen shift value. Organization code lookups open a tree lookup. In
 * multi-organization mode that lookup is gated by the comma-separated list of viewable
 * organization ids that LoadData copies into a field, so lookups depend on LoadData having run.
 * Column captions are drawn on one line with an ellipsis, and the layout code groups rows by
 * organization name and locks the derived columns.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Pr_Org_Shift_EditList : FrmDataEditList
    {
        private IContainer components;

        /// <summary>
        /// Comma-separated organization ids the user may view, filled only by LoadData;
        /// GridTextBoxLookup splits it on ',' to gate organization lookups in multi-organization
        /// mode.
        /// </summary>
        private string _viewOrganizationId = string.Empty;
        /// <summary>
        /// Parameterless constructor only builds the designer controls; it does not configure the
        /// grid or load a layout.
        /// </summary>
        public FrmHr_Pr_Org_Shift_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the designer controls, turns on the footer text, then configures the grid and
        /// loads the saved layout, in that order.
        /// </summary>
        public FrmHr_Pr_Org_Shift_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this._viewOrganizationId = string.Empty;
            this.InitializeComponent();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Replaces DataObject with a new shift-assignment business object and caches its viewable
        /// organization ids, so every later lookup check uses the list from the latest load.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift(GARRERIAMain);
            GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift tableObj = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift)this.DataObject;
            this._viewOrganizationId = tableObj.view_organization_id;
        }

        /// <summary>
        /// Declares each column's editor type before BindData runs, then attaches the cell
        /// colouring and validation handlers to the bound view.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // The shift id column gets a checked combo list drawn from the shift table, showing
            // names only while storing ids.
            this.grid.SetComboCheckList(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFT_ID), DataObject.DataSet.Tables[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_TableName], GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFTNAME, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFT_ID, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_ID));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFTCODE), false, false);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_STARTDATE), "", "");
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_IS_SPECIAL_SHIFT));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT_DETAIL));
            this.grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_DESCRIPTION), false, false);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_UPDATE_TIME), "", "");
            this.grid.BindData();
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.grid.ViewGrid).ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ViewGrid_ValidatingEditor);
        }

        /// <summary>
        /// Colours shift id cells by finding the shift row through the table's primary key and
        /// converting its stored colour string. Group and other non-data rows (negative handles)
        /// are skipped, and any failure, such as a missing or non-string colour, leaves the default
        /// appearance.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if ((e.Column.FieldName == GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFT_ID))
                    {
                        DataRow row = this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_TableName].Rows.Find(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFT_ID));
                        if ((row != null))
                        {
                            e.Appearance.BackColor = Functions.String2Color((string)row[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_COLOR]);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs while an edited cell value is being validated. It stores the value in the grid,
        /// commits the binding and the business object, and then derives the special-shift flags
        /// from the edited column.
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridView view = (GridView)sender;

                GridColumn focusedColumn = view.FocusedColumn;
                int rowHandle = view.FocusedRowHandle;


                GARRERIADataGrid sendgrid = (GARRERIADataGrid)view.GridControl;

                // The value is written explicitly so that the flag logic below and the committed
                // data both see the new value before validation finishes.
                sendgrid.SetValue(rowHandle, focusedColumn.FieldName, e.Value);

                //Update lại table để các đối tượng Binding được UnModify
                BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                DataObject.EndEdit();

                // Upper-cased so the comparison with the field constants does not depend on the
                // column name's case.
                string strfield = focusedColumn.FieldName.ToUpper();
                if (strfield == GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_IS_SPECIAL_SHIFT)
                {
                    // Clearing the main special flag also clears both dependent flags, so no row
                    // keeps a special-shift detail without the special flag.
                    if (!Convert.ToBoolean(e.Value))
                    {
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT, false);
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT_DETAIL, false);
                    }
                }
                else if (strfield == GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFT_ID)
                {
                    // The shift value is split on '/': with at least two slashes, e.g. "A/B/C"
                    // giving 3 parts, the row is marked special; otherwise, e.g. "A/B" giving 2
                    // parts or a plain "A", all three flags are cleared.
                    string validator = e.Value.ToString();
                    char[] ch = { '/' };

                    if (validator.Split(ch).Length > 2)
                    {
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_IS_SPECIAL_SHIFT, true);
                    }
                    else
                    {
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_IS_SPECIAL_SHIFT, false);
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT, false);
                        sendgrid.SetValue(rowHandle, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT_DETAIL, false);
                    }
                }
            }
            catch (GARRERIAException ex1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex1);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Adds an auto-filter row and fixes the header height after the base layout. Code, update
        /// time and all three special-shift flags are made read-only, so those values change only
        /// through code such as the validation handler. Description stays editable.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.grid.ViewGrid.ColumnPanelRowHeight = 20;

            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE].OptionsColumn.AllowEdit = false;


            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_UPDATE_TIME].OptionsColumn.AllowEdit = false;


            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SHIFTCODE].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_IS_SPECIAL_SHIFT].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_SPECIAL_SHIFT_DETAIL].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_DESCRIPTION].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Draws each column header with its default painter but an empty caption, then writes the
        /// caption inside the original caption rectangle on one line with an ellipsis. Handled
        /// stops the default caption from being drawn over it. Headers without a column keep
        /// default drawing, and drawing errors are ignored.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    Rectangle rect = e.Info.CaptionRect;
                    e.Info.Caption = "";
                    e.Painter.DrawObject(e.Info);
                    // The graphics state is saved and restored around the text drawing so other
                    // header painting keeps its original settings.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    StringFormat format = new StringFormat();
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                    format.FormatFlags |= StringFormatFlags.NoClip;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), rect, format);
                    e.Graphics.Restore(state);
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Delegates the layout load to the base form unchanged.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Handles a text-box lookup on the organization code column. The lookup fills the
        /// organization name from the chosen tree node. Other columns are ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper() == GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE)
                {
                    // The access check uses the organization id already stored on the focused row,
                    // not the code being typed.
                    string cSelectedCode = this.grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_ID).ToString();
                    string strCode = this.grid.ViewGrid.GetFocusedRowCellValue(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE).ToString();
                    if (this.GARRERIAMain.IsMultiOrganization)
                    {
                        // Linear search of the viewable ids. For example, with a list "3,7" and a
                        // row id "7", the loop breaks at index 1 and the lookup opens. With a row
                        // id "5", the loop ends at index 2, which equals the list length.
                        string[] sList = _viewOrganizationId.Split(',');
                        int i = 0;
                        for (i = 0; i < sList.Length; i++)
                        {
                            if (sList[i] == cSelectedCode)
                            {
                                bool b = this.ProcessLookupColumnTree(sendgrid, textbox, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_TableName, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE, nrow, ncol, new string[] { GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME }, new string[] { GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME });
                                break;
                            }
                        }
                        // Reaching the list length means no id matched, so the no-access message
                        // is shown, formatted with the row's organization code, and no lookup
                        // opens.
                        if (i == sList.Length)
                        {
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(string.Format(this.GARRERIAMain.MsgManager.GetField(GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_TableName, GARRERIASystemMessage.C_MESSAGENOORGANIZATIONACCESSRIGHT), strCode));
                        }
                    }
                    else
                    {
                        // In single-organization mode the lookup opens without any access check.
                        bool b = this.ProcessLookupColumnTree(sendgrid, textbox, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_TableName, GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_CODE, nrow, ncol, new string[] { GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME }, new string[] { GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME });
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets the view options: no group panel, multi-row selection, alternating row colours, and
        /// rows grouped by organization name with the groups collapsed at start.
        /// </summary>
        protected override void ConfigGridOther()
        {
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            this.grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.grid.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.TimeKeeping.Hr_Pr_Org_Shift.C_FIELD_ORGANIZATION_NAME].Group();
            this.grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = false;
        }


        /// <summary>
        /// Maps a table name to its dictionary list form type through the shared UI helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its dictionary detail form type through the HRM helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Releases the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions the inherited designer panels inside layout suspension, so the
        /// form's controls are not laid out again until all sizes are set.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 46);
            this.groupGrid.Size = new System.Drawing.Size(888, 27);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(894, 2);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Size = new System.Drawing.Size(894, 46);
            // 
            // FrmHr_Pr_Org_Shift_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(894, 75);
            this.Name = "FrmHr_Pr_Org_Shift_EditList";
            this.Text = "FrmHr_Pr_Org_Shift_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
