/*
 * A DevExpress grid form for listing and editing shift ration rows, grouped and colored by
 * organization. LoadData creates an Hr_Ration_Shift data object and keeps its comma-separated
 * organization list, and BindGrid then builds the columns from that object's field info. Cell
 * styling paints organization cells with a color stored in the Hr_Organization table. The
 * so_ration lookup opens only when the row's organization is in the kept list, or whenever
 * multi-organization mode is off. Column headers are custom drawn as single-line captions with
 * ellipsis.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;

using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{

    public class FrmHr_Ration_Shift_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {

        System.ComponentModel.IContainer components = null;
        private string organization_id = string.Empty;
        /// <summary>
        /// Runs only InitializeComponent, so the grid is neither configured nor given a layout
        /// here.
        /// </summary>
        public FrmHr_Ration_Shift_EditList()
        {

            InitializeComponent();
        }
        /// <summary>
        /// ConfigGrid runs before LoadLayout, so the base form's grid setup is in place before a
        /// saved layout is applied.
        /// </summary>
        public FrmHr_Ration_Shift_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            organization_id = string.Empty;
            InitializeComponent();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();

        }
        /// <summary>
        /// Replaces DataObject with a fresh Hr_Ration_Shift and refreshes organization_id from it,
        /// so the allowed list matches the latest data object.
        /// </summary>
        public override void LoadData()
        {

            DataObject = new Hr_Ration_Shift(GARRERIAMain);
            Hr_Ration_Shift object_order = (Hr_Ration_Shift)DataObject;
            organization_id = object_order.view_organization_id;
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Shows the organization id as a combo over the Hr_Organization table, displaying
            // organization_name while storing organization_id.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("organization_id"), DataObject.DataSet.Tables["Hr_Organization"], "organization_name", "organization_id", Base.Controls.ComboComType.NameOnly, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("organization_name"), false, true);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo("so_ration"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("name_shift"), false, true);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("legend"), false, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("time_series"), false, false);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("date_apply"), "dd/MM/yyyy", "dd/MM/yyyy");
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("saturday"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("sunday"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("holiday"));
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("active"));
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("number_time_off_work"), 0);
            this.grid.BindData();
            // Adds the handler after BindData so the organization column is colored once rows are
            // bound.
            this.grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;

        }
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // Group rows and the auto filter row have negative handles and are skipped, so
                // only data cells are colored.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        case "organization_id":
                            // Rows.Find looks up by the table's primary key. If the table has no
                            // key, or the color cast fails, the empty catch leaves the default
                            // appearance.
                            DataRow row = DataObject.DataSet.Tables["Hr_Organization"].Rows.Find(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "organization_id"));
                            if (row != null)
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)row["color"]);
                            }
                            break;
                    }
                }
            }
            catch
            {

            }
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.grid.ViewGrid.ColumnPanelRowHeight = 37;

        }
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    Rectangle bounds = e.Info.CaptionRect;
                    // The caption is blanked so the painter draws only the header background and
                    // border. The text is then drawn by hand on one line, with ellipsis trimming
                    // instead of wrapping.
                    e.Info.Caption = "";
                    e.Painter.DrawObject(e.Info);
                    // The saved graphics state is restored after drawing so these settings do not
                    // carry over to other headers.
                    GraphicsState gState = e.Graphics.Save();
                    StringFormat format = new StringFormat();
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    format.FormatFlags = format.FormatFlags | StringFormatFlags.LineLimit;
                    format.FormatFlags = format.FormatFlags | StringFormatFlags.NoWrap;
                    e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), bounds, format);
                    e.Graphics.Restore(gState);
                    // Marking the event handled stops the grid from drawing the default caption
                    // over the custom one.
                    e.Handled = true;

                }
            }

            catch
            {


            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The uppercase comparison makes the column match regardless of case. Lookups in
                // any other column do nothing here.
                if (ncol.FieldName.ToUpper() == "SO_RATION")
                {
                    // A null cell throws on ToString, and the catch below passes that exception to
                    // ExceptionManager.
                    string id_button = this.grid.ViewGrid.GetFocusedRowCellValue("organization_id").ToString();
                    string organization_name = this.grid.ViewGrid.GetFocusedRowCellValue("organization_name").ToString();
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        // The match is exact and untrimmed. With organization_id "1,2,5", a row
                        // whose organization is "2" opens the lookup, while "3" shows the
                        // not-allowed message with the organization name. A list written as "1, 2"
                        // would not match "2".
                        string[] organizations = organization_id.Split(new char[] { ',' });
                        bool found = false;
                        for (int i = 0; i < organizations.Length; i++)
                        {
                            if (organizations[i] == id_button)
                            {
                                found = true;
                                // The lookup query's @organization_id parameter is filled from the
                                // row's organization_id column, so only that organization's
                                // rations are offered.
                                this.ProcessLookupColumnTree(sendgrid, textbox, "Hr_Ration_Shift", "QRY_RATION_SHIFT_LOOKUP_BY_ORG_ID", nrow, ncol, new string[] { "@organization_id" }, new string[] { "organization_id" });
                                break;
                            }
                        }
                        if (!found)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_ORGANIZATION_NOT_ALLOWED") + " " + organization_name);
                        }
                    }
                    else
                    {
                        // Without multi-organization mode, no allowed-list check is made before
                        // the lookup opens.
                        this.ProcessLookupColumnTree(sendgrid, textbox, "Hr_Ration_Shift", "QRY_RATION_SHIFT_LOOKUP_BY_ORG_ID", nrow, ncol, new string[] { "@organization_id" }, new string[] { "organization_id" });

                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        protected override void ConfigGridOther()
        {
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            this.grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.grid.ViewGrid.OptionsView.EnableAppearanceOddRow = true;
            // Grouping by organization_name, together with AutoExpandAllGroups, shows every
            // organization's rows expanded under its own header.
            this.grid.ViewGrid.Columns["organization_name"].Group();
            this.grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;

        }
        /// <summary>
        /// Dictionary list forms are resolved from the table name by the shared helper, while
        /// edit-detail forms come from the HRM helper below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }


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


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Text = "Hr_Ration_Shift_EditList";
            this.Name = "Hr_Ration_Shift_EditList";
        }
        #endregion
    }
}
