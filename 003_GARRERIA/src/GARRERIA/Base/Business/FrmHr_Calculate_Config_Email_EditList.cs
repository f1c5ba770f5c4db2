/*
 * Edits the rows of an email-notification configuration table in a grid-based list form built on
 * FrmDataEditList. LoadData creates the data object whose DataSet feeds every column, and BindGrid
 * turns each field into a text, check, number, password or checked-combo column. When a row's NAME
 * cell changes, that row's hierarchy path is looked up in the table-header table, and the
 * SECTION_ID and APPROVED_ID choice lists are narrowed to entries under that path. NAME values are
 * picked through a tree lookup over the same header table, and that table opens
 * FrmSy_TableList_DicList as its dictionary form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Forms;
namespace GARRERIA.Base.Business
{
    public class FrmHr_Calculate_Config_Email_EditList : FrmDataEditList
    {
        /// <summary>
        /// Builds only the controls; unlike the other constructor, it configures no grid and loads
        /// no layout.
        /// </summary>
        public FrmHr_Calculate_Config_Email_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the controls, shows the footer text, configures the grid and then loads the
        /// saved layout.
        /// </summary>
        public FrmHr_Calculate_Config_Email_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Each call replaces DataObject with a fresh instance; BindGrid and the cell handler read
        /// the USERS, section, Master_Config and table-header tables from its DataSet.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Hr_Calculate_Config_Email(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TABLE_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PATH"), false, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTIONS"), false, false);
            // Each selectable section shows its DESCRIPTIONS and stores its NAME; this list is
            // later replaced per row by the NAME change handler.
            grid.SetComboCheckList(DataObject.GetFieldInfo("SECTION_ID"),
                DataObject.DataSet.Tables[GARRERIAHr_Section._TableName],
                "DESCRIPTIONS",
                "NAME",
                ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_RECEIVE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARTID"), false, false);
            grid.SetComboCheckList(DataObject.GetFieldInfo("NOTIFICATIONS_TYPE"),
                Hr_Notifications_Type_Timekeeping_Base.GetNotifications_Type(GARRERIAMain));
            // LOGINNAME and APPROVED_ID start on the same USERS table, showing FULLNAME and
            // storing LOGINNAME; only APPROVED_ID is narrowed later.
            grid.SetComboCheckList(DataObject.GetFieldInfo("LOGINNAME"),
                DataObject.DataSet.Tables["USERS"],
                "FULLNAME",
                "LOGINNAME",
                ComboComType.NameOnly, true);
            grid.SetComboCheckList(DataObject.GetFieldInfo("APPROVED_ID"),
                DataObject.DataSet.Tables["USERS"],
                "FULLNAME",
                "LOGINNAME",
                ComboComType.NameOnly, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ISSEND"));
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_CC"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_BCC"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SUBJECT"), false, false);
            // Starts from the field's own format string, which is kept for any language not tested
            // below.
            string formatstring = DataObject.GetFieldInfo("BODY").FormatString;
            // For English the fixed HTML template with the [@NAME], [@HREFPATH] and other
            // bracketed placeholders replaces the field's format string.
            if (GARRERIAMain.Language.Equals(Language.EN))
            {
                formatstring = "<size=10.0pt><font face=\"Times New Roman\">" +
                            "Dear [@NAME]<br><br>" +
                    "<p>You have a requirest need appoved of {[@EMAPLOYEENAME] - [@EMPLOYEEID]}" +
                    "<p>Please click <a href='[@HREFPATH]'>link</a> for additional details</p>" +
                    "<br><br>" +
                    "Regards,</font></size>";
            }
            // Korean, Japanese, Chinese and Lao get the same template text as English.
            if (GARRERIAMain.Language.Equals(Language.KR)||
                GARRERIAMain.Language.Equals(Language.JP)||
                GARRERIAMain.Language.Equals(Language.CN)||
                GARRERIAMain.Language.Equals(Language.LAOS))
            {
                formatstring = formatstring = "<size=10.0pt><font face=\"Times New Roman\">" +
                            "Dear [@NAME]<br><br>" +
                    "<p>You have a requirest need appoved of {[@EMAPLOYEENAME] - [@EMPLOYEEID]}" +
                    "<p>Please click <a href='[@HREFPATH]'>link</a> for additional details</p>" +
                    "<br><br>" +
                    "Regards,</font></size>";
            }
            // The three body columns use one shared format string and the Master_Config content
            // column, and pass false as the last argument where the other checked-combo lists pass
            // true.
            grid.SetComboCheckList(DataObject.GetFieldInfo("BODY"),
                DataObject.DataSet.Tables[GARRERIAMaster_Config._TableName],
                formatstring,
                GARRERIAMaster_Config._Content,
                ComboComType.NameOnly, false);
            grid.SetComboCheckList(DataObject.GetFieldInfo("CC_BODY_EMAIL_CONTENT"),
                DataObject.DataSet.Tables[GARRERIAMaster_Config._TableName],
                formatstring,
                GARRERIAMaster_Config._Content,
                ComboComType.NameOnly, false);
            grid.SetComboCheckList(DataObject.GetFieldInfo("BCC_BODY_EMAIL_CONTENT"),
                DataObject.DataSet.Tables[GARRERIAMaster_Config._TableName],
                formatstring,
                GARRERIAMaster_Config._Content,
                ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTION_USE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("REMARKS"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_USE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMAIL_USE"), false, false);
            grid.SetPassColumn(DataObject.GetFieldInfo("PASSWORD"), false, '*');
            grid.SetNumberColumn(DataObject.GetFieldInfo("PORT"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ALLOW_ENABLE_SSL"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("INQUIRY_EMAIL_TIME"), 0);
            // Binds the data only after every column editor has been set.
            grid.BindData();


        }

        /// <summary>
        /// Runs the base layout first, then makes DESCRIPTIONS and REMARKS read-only and attaches
        /// the NAME change handler; each call adds one more subscription.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["DESCRIPTIONS"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["REMARKS"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.CellValueChanged += new CellValueChangedEventHandler(View_CellValueChanged);
        }

        /// <summary>
        /// Only NAME edits on real data rows (handle 0 or above) are handled, so group rows and the
        /// new-item row are ignored.
        /// </summary>
        private void View_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName.Equals("NAME"))
            {
                if (e.RowHandle >= 0)
                {

                    var stringvalue = grid.ViewGrid.GetRowCellValue(e.RowHandle, "NAME");
                    // Rows.Find needs a primary key, so one is assigned here when the header table
                    // has none yet; later calls keep it.
                    if (DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].PrimaryKey == null
                        || (DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].PrimaryKey != null && DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].PrimaryKey.Length == 0))
                    {
                        DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].PrimaryKey = new DataColumn[]{
                        DataObject.DataSet.Tables[GARRERIAHr_Section._TableName].Columns["NAME"]
                        };
                    }
                    // When no header row matches, dtrow is null and pathvalue becomes empty, which
                    // skips all narrowing.
                    DataRow dtrow = DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].Rows.Find(stringvalue);
                    // Removes the separator-wrapped name from the row's path, leaving its parent
                    // prefix. For example, with path _A_B_, NAME B and an underscore separator,
                    // this leaves _A, which TrimStart turns into A.
                    var pathvalue = dtrow?[GARRERIAMaster_Table_Header._Path]?.ToString()
                        .Replace(SystemVariable.Lowline + stringvalue?.ToString() + SystemVariable.Lowline, "") ?? string.Empty;
                    if (!pathvalue.Equals(string.Empty))
                    {
                        var dtview = DataObject.DataSet.Tables[GARRERIAMaster_Table_Header._TableName].DefaultView;
                        // Keeps header rows whose path starts with the prefix. The filter stays on
                        // the table's DefaultView, and the copied result becomes the SECTION_ID
                        // choices.
                        dtview.RowFilter = GARRERIAMaster_Table_Header._Path + " like '" + pathvalue.TrimStart('_') + "%'";
                        DataTable dtcongyemail = dtview.ToTable(GARRERIAHr_Section._TableName).Copy();
                        ((RepositoryItemCheckedComboBoxEdit)grid.ViewGrid.Columns["SECTION_ID"].ColumnEdit).DataSource = dtcongyemail;

                        // Applies the same PATH prefix filter to USERS, so that table needs a PATH
                        // column. The copy gives APPROVED_ID its own source, while LOGINNAME keeps
                        // the full USERS list.
                        var dtviewwoer = DataObject.DataSet.Tables["USERS"].DefaultView;
                        dtviewwoer.RowFilter = GARRERIAMaster_Table_Header._Path + " like '" + pathvalue.TrimStart('_') + "%'";
                        DataTable dtwoeremail = dtviewwoer.ToTable("USERS").Copy();
                        ((RepositoryItemCheckedComboBoxEdit)grid.ViewGrid.Columns["APPROVED_ID"].ColumnEdit).DataSource = dtwoeremail;
                    }
                }
            }
        }
        /// <summary>
        /// Any exception here is swallowed, so a failed lookup just leaves the cell as it was.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string fieldname = (ncol.FieldName).ToUpper();
                // Only NAME has a lookup: a tree picker over the header table's name column that
                // also fills DESCRIPTIONS.
                if (fieldname.Equals("NAME"))
                {
                    bool rs = ProcessLookupColumnTree(sendgrid, textbox, GARRERIAMaster_Table_Header._TableName, GARRERIAMaster_Table_Header._Name, nrow, ncol, new string[] { "DESCRIPTIONS" }, new string[] { "DESCRIPTIONS" });
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// The header table maps to FrmSy_TableList_DicList, and any other table gets null.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            if (tablename.Equals(GARRERIAMaster_Table_Header._TableName))
            {
                return typeof(FrmSy_TableList_DicList);
            }
            return null;
        }






        #region "Component Designer generated code
        private IContainer components;

        /// <summary>
        /// Disposes the designer container before the base form's own cleanup.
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
        /// Positions and sizes the inherited groupGrid, groupBox, split and groupTop panels. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs batch these changes into a single
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 1);
            this.groupGrid.Size = new System.Drawing.Size(887, 505);

            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(0, 509);
            this.groupBox.Size = new System.Drawing.Size(890, 121);

            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(890, 10);

            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(890, 1);

            // 
            // FrmHr_Calculate_Config_Email_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(890, 630);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "\t\tHr_Calculate_Config_Email_EditList";
            this.Text = "\t\tHr_Calculate_Config_Email_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
