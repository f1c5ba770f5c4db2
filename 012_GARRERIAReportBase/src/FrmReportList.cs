/*
 * Shows the report catalogue as a two-pane MDI child window: report groups on the left and the
 * reports of the selected group on the right. The constructor loads the group tree into _reportDS.
 * Selecting a group raises SelectedIndexChanged, which calls LoadReport to refill the "Report"
 * table and the report list. The buttons act on the selected report's number: preview it, copy it,
 * move it to another group, delete it, or open its configuration editors. After copy, move or
 * delete, the list and the main window's report buttons are rebuilt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.ReportBase
{
    public class FrmReportList : FrmBaseForm
	{
        /// <summary>
        /// Group ID to preselect once the groups are loaded; if no loaded group matches it, the
        /// first group is selected instead.
        /// </summary>
        private string m_RootReportGroupID;
        /// <summary>
        /// Holds two tables for the life of the form: "Report_Groups", filled once, and "Report",
        /// refilled on every group change and keyed on Report_No.
        /// </summary>
        private DataSet _reportDS;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ListBoxControl ReportGroupListBox;
        private DevExpress.XtraEditors.ListBoxControl ReportListBox;
        private GARRERIAShadowPanel ButtonPanel;
        private GARRERIAButton DeleteBtn;
        private GARRERIAButton CopyBtn;
        private GARRERIAButton ConfigBtn;
        private GARRERIAButton ConfigTotalReportBtn;
        private GARRERIAButton ChangeReportGroupBtn;
        private GARRERIAButton PreviewBtn;

        /// <summary>
        /// Builds the controls only; no data is loaded and _reportDS stays null.
        /// </summary>
        public FrmReportList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _reportDS must exist before LoadReportGroup runs, and the controls must exist before the
        /// window is attached to the MDI parent and filled.
        /// </summary>
        public FrmReportList(GARRERIAMain ftsmain, string reportgroupid)
            : base(ftsmain, true)
        {
            m_RootReportGroupID = reportgroupid;
            _reportDS = new DataSet();
            InitializeComponent();
            this.LoadLayout();
            this.MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            LoadReportGroup();
            // Only admins see the Copy button; the other buttons stay visible to everyone and are
            // gated by CheckSecurity when clicked.
            if (!Functions.IsAdmin(GARRERIAMain))
                this.CopyBtn.Visible = false;
            this.DeleteBtn.Enabled = true;
        }

        /// <summary>
        /// Fills the group list from Report_Groups and selects one group, which in turn loads that
        /// group's reports.
        /// </summary>
        private void LoadReportGroup()
        {
            // The recursive CTE starts at the 'ROOT' row and repeatedly joins children on
            // PARENT_ID, so every descendant of ROOT at any depth is returned, sorted by
            // REPORT_GROUP_ORDER rather than by tree position.
            string strSQL = @"WITH mypath AS 
                    (SELECT REPORT_GROUPID, REPORT_GROUP_NAME, PARENT_ID, 
                        REPORT_GROUP_ORDER
                        FROM Report_Groups
                        WHERE REPORT_GROUPID = 'ROOT'
                    UNION ALL 
                    SELECT e.REPORT_GROUPID, e.REPORT_GROUP_NAME,
                        e.PARENT_ID, e.REPORT_GROUP_ORDER
                    FROM Report_Groups e
                        INNER JOIN mypath m
                        ON e.PARENT_ID = m.REPORT_GROUPID) 
                SELECT * FROM mypath order by REPORT_GROUP_ORDER";

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(objCommand, _reportDS, "Report_Groups");
            this.ReportListBox.Items.Clear();

            DataTable objRpgTable = _reportDS.Tables["Report_Groups"];
            int top = 7;
            int index = 0;
            if (objRpgTable != null)
            {
                foreach (DataRow objRpgRow in objRpgTable.Rows)
                {
                    // The resource key is this type's full name plus ".ReportGroupList." plus the
                    // group ID, and REPORT_GROUP_NAME is the fallback text; a group whose text
                    // comes back empty is left out of the list.
                    string ResourceTitle = GARRERIAMain.ResourceManager.GetLocalizedText(typeof(FrmReportList) + ".ReportGroupList." + objRpgRow["REPORT_GROUPID"],
                       objRpgRow["REPORT_GROUP_NAME"].ToString());

                    if (ResourceTitle != string.Empty)
                    {
                        int i = this.ReportGroupListBox.Items.Add(new ObjectInfo(objRpgRow["REPORT_GROUPID"].ToString().Trim(),
                                                                                ResourceTitle));

                        // i is the list position, not the row number, so skipped groups do not
                        // shift it; if the matching group is the third one added, index becomes 2.
                        if (objRpgRow["REPORT_GROUPID"].ToString().Trim() == m_RootReportGroupID)
                        {
                            index = i;
                        }
                        top = top + 21;
                    }
                }
            }
            if (this.ReportGroupListBox.Items.Count > 0)
            {
                // Setting the selection raises SelectedIndexChanged, which is what loads the
                // report list on start-up.
                this.ReportGroupListBox.SelectedIndex = index;
            }

            return;
        }

        /// <summary>
        /// Lists every report in the selected group and in all of its subgroups, showing each
        /// report's localized title and keeping its number as the item ID.
        /// </summary>
        private void LoadReport()
        {
            if (this.ReportGroupListBox.SelectedIndex < 0)
            {
                return;
            }
            this.ReportListBox.Items.Clear();

            ObjectInfo objRptGroup = (ObjectInfo)this.ReportGroupListBox.Items[this.ReportGroupListBox.SelectedIndex];
            string parentReportGroupID = objRptGroup.ID;

            //清空以前的数据
            DataTable objRptTable = _reportDS.Tables["Report"];
            // Fill appends to an existing table, so without this clear, reports from the
            // previously selected group would stay in the table alongside the new ones.
            if (objRptTable != null)
            {
                objRptTable.Clear();
            }

            // The CTE walks down from the selected group, so a report filed in any subgroup also
            // appears here; the join keeps only reports whose Related_To names a Sys_Table entry
            // and whose Owner_Id matches that entry's Owner_Type pattern via LIKE.
            string leftSql = @"WITH mypath AS 
                    (SELECT REPORT_GROUPID 
                        FROM Report_Groups
                        WHERE REPORT_GROUPID = @ReportGroupID
                    UNION ALL 
                    SELECT e.REPORT_GROUPID
                    FROM Report_Groups e
                        INNER JOIN mypath m
                        ON e.PARENT_ID = m.REPORT_GROUPID) 
                    SELECT distinct '' as empty,r.Report_No , r.Description, r.Date_Modified  FROM Sys_Report_Config r,Sys_Table t  WHERE r.Report_Group_ID IN (SELECT REPORT_GROUPID FROM mypath)  AND r.Related_To = t.Table_Code and Owner_Id like t.Owner_Type order by r.Report_No";

            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(leftSql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "@ReportGroupID", DbType.String, parentReportGroupID);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, _reportDS, "Report");

            objRptTable = _reportDS.Tables["Report"];

            //用来设置DataTable的主键, 主键有且只有一个, 为数组.
            DataColumn[] pks = new DataColumn[1];
            // PreviewBtn_Click relies on this key: Rows.Find looks a report up by its Report_No.
            pks[0] = objRptTable.Columns["Report_No"];
            objRptTable.PrimaryKey = pks;

            if (objRptTable != null)
            {
                foreach (DataRow objRptRow in objRptTable.Rows)
                {
                    // The report number itself is the resource key; a report with no non-empty
                    // localized title is kept in the table but not shown in the list.
                    string ResourceReportTitle = GARRERIAMain.ResourceManager.GetString(objRptRow["Report_No"].ToString());
                    if (ResourceReportTitle != string.Empty)
                    {
                        this.ReportListBox.Items.Add(new ObjectInfo(objRptRow["Report_No"].ToString(), ResourceReportTitle));
                    }
                }
            }

            // Keeps an existing selection and otherwise selects the first report, so the buttons
            // have a target after every reload.
            if (this.ReportListBox.Items.Count > 0)
            {
                if (this.ReportListBox.SelectedIndex < 0)
                {
                    this.ReportListBox.SelectedIndex = 0;
                }
            }
        }

        private void ReportGroupListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ReportGroupListBox.SelectedIndex >= 0)
            {
                LoadReport();
            }
        }

        /// <summary>
        /// Double-clicking a report opens the same preview as the Preview button.
        /// </summary>
        private void ReportListBox_DoubleClick(object sender, EventArgs e)
        {
            PreviewBtn_Click(sender, e);
        }

        private void PreviewBtn_Click(object sender, EventArgs e)
        {
            //预览
            try
            {
                if (this.ReportListBox.SelectedIndex >= 0)
                {
                    ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                    // The list item holds only the number and title, so the Description passed to
                    // the main window comes from the cached row.
                    DataRow reportRow = _reportDS.Tables["Report"].Rows.Find(objRptGroup.ID);
                    if (reportRow != null)
                    {
                        GARRERIAMainForm.ApplicationMainWindow.LoadReport(objRptGroup.ID, reportRow["Description"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void CopyBtn_Click(object sender, EventArgs e)
        {
            //复制
            try
            {
                if(this.ReportListBox.SelectedIndex >= 0)
                {
                    // Runs before the dialog opens; anything it throws goes to ExceptionManager
                    // through the catch below.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT, MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT,
                                                            DataAction.ExecuteAction, "");

                    ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                    // The dialog result is not checked; the reports and the main window's report
                    // buttons are reloaded however the dialog was closed.
                    DialogResult ok = new FrmCopyReport(GARRERIAMain,objRptGroup.ID, objRptGroup.Name).ShowDialog();
                    this.LoadReport();
                    GARRERIAMainForm.ApplicationMainWindow.LoadReportButton();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ChangeReportGroupBtn_Click(object sender, EventArgs e)
        {
            //移动报表类别
            try
            {
                if (this.ReportListBox.SelectedIndex >= 0)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT, MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT,
                                                            DataAction.ExecuteAction, "");

                    ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                    // As with Copy, the lists are refreshed whatever the dialog returns, so a
                    // moved report disappears from this group's list if its new group is outside
                    // this subtree.
                    DialogResult ok = new FrmChangeReportGroup(GARRERIAMain, objRptGroup.ID, objRptGroup.Name).ShowDialog();
                    this.LoadReport();
                    GARRERIAMainForm.ApplicationMainWindow.LoadReportButton();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Deletes the selected report after a permission check and a localized yes/no
        /// confirmation; choosing No changes nothing.
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ReportListBox.SelectedIndex >= 0)
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT, MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT,
                                                            DataAction.ExecuteAction, "");

                    ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("ReportBase.REPORT_DELETE_WARN")) == DialogResult.Yes)
                    {
                        // The same report number is bound to each parameterized delete in turn;
                        // retval is overwritten each time and never examined.
                        DbCommand deleteCommand = GARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM County where Report_No = @Report_No");
                        GARRERIAMain.DbMain.AddInParameter(deleteCommand, "@Report_No", DbType.String, objRptGroup.ID);
                        int retval = GARRERIAMain.DbMain.ExecuteNonQuery(deleteCommand);
                        deleteCommand = GARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM Report_Group where Report_No = @Report_No");
                        GARRERIAMain.DbMain.AddInParameter(deleteCommand, "@Report_No", DbType.String, objRptGroup.ID);
                        retval = GARRERIAMain.DbMain.ExecuteNonQuery(deleteCommand);
                        deleteCommand = GARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM MenuItem where Report_No = @Report_No");
                        GARRERIAMain.DbMain.AddInParameter(deleteCommand, "@Report_No", DbType.String, objRptGroup.ID);
                        retval = GARRERIAMain.DbMain.ExecuteNonQuery(deleteCommand);
                        retval = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(
                            "DELETE FROM {0}Sys_Report_Message where Module_Type in (SELECT Default_Module FROM   {0}Sys_Menu)"));
                        // Refreshes this list and the main window's report buttons so that neither
                        // still shows the deleted report.
                        this.LoadReport();
                        GARRERIAMainForm.ApplicationMainWindow.LoadReportButton();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ConfigBtn_Click(object sender, EventArgs e)
        {
            //配置
            try
            {
                // The USE_NEW_REPORT_CONFIG_MODULE system variable is cast to bool and decides
                // whether EditAction or UpdateAction is the required permission; ExecuteAction is
                // required in both cases.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_NEW_REPORT_CONFIG_MODULE"))
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT,
                        MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT,
                        DataAction.EditAction,
                        DataAction.ExecuteAction);
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.REPORT_MANAGEMENT,
                        MIRORIAFunctionCollection.EXECU_REPORT_MANAGEMENT,
                        DataAction.UpdateAction,
                        DataAction.ExecuteAction);
                }

                ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                // The editor is modal and receives the selected report's number; nothing is
                // reloaded afterwards.
                DialogResult ok = new FrmSys_Report_Config_EditList(GARRERIAMain, objRptGroup.ID).ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ConfigTotalReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The list item's ID is the report number, passed to the editor as tableId; the
                // editor opens non-modally, so this form stays usable while it is open.
                ObjectInfo objRptGroup = (ObjectInfo)this.ReportListBox.Items[this.ReportListBox.SelectedIndex];
                if (objRptGroup == null)
                {
                    return;
                }
                string tableId = objRptGroup.ID;
                FrmSys_Report_Total_Config_EditList frmconfig = new FrmSys_Report_Total_Config_EditList(GARRERIAMain, tableId);
                frmconfig.Show();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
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

        /// <summary>
        /// Lays out the window: the group list is docked left and 200 pixels wide, and groupBox
        /// fills the rest with the report list and a right-docked button column. The SetChildIndex
        /// calls bring groupBox to the front, so docking gives the left list its space first and
        /// groupBox gets the remainder.
        /// </summary>
        private void InitializeComponent()
        {
            this.ReportGroupListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.ReportListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.ButtonPanel = new GARRERIAShadowPanel();
            this.ConfigBtn = new GARRERIAButton();
            this.DeleteBtn = new GARRERIAButton();
            this.ChangeReportGroupBtn = new GARRERIAButton();
            this.PreviewBtn = new GARRERIAButton();
            this.CopyBtn = new GARRERIAButton();
            this.ConfigTotalReportBtn = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportGroupListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportListBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonPanel)).BeginInit();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.ReportListBox);
            this.groupBox.Controls.Add(this.ButtonPanel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(200, 0);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.Size = new System.Drawing.Size(424, 446);
            // 
            // ReportGroupListBox
            // 
            this.ReportGroupListBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.ReportGroupListBox.Location = new System.Drawing.Point(0, 0);
            this.ReportGroupListBox.Name = "ReportGroupListBox";
            this.ReportGroupListBox.Size = new System.Drawing.Size(200, 446);
            this.ReportGroupListBox.TabIndex = 0;
            this.ReportGroupListBox.SelectedIndexChanged += new System.EventHandler(this.ReportGroupListBox_SelectedIndexChanged);
            // 
            // ReportListBox
            // 
            this.ReportListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportListBox.Location = new System.Drawing.Point(2, 2);
            this.ReportListBox.Name = "ReportListBox";
            this.ReportListBox.Size = new System.Drawing.Size(300, 442);
            this.ReportListBox.TabIndex = 0;
            this.ReportListBox.DoubleClick += new System.EventHandler(this.ReportListBox_DoubleClick);
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.BlankWidth = 4;
            this.ButtonPanel.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.ButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ButtonPanel.Controls.Add(this.ConfigTotalReportBtn);
            this.ButtonPanel.Controls.Add(this.ConfigBtn);
            this.ButtonPanel.Controls.Add(this.DeleteBtn);
            this.ButtonPanel.Controls.Add(this.ChangeReportGroupBtn);
            this.ButtonPanel.Controls.Add(this.PreviewBtn);
            this.ButtonPanel.Controls.Add(this.CopyBtn);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ButtonPanel.Location = new System.Drawing.Point(302, 2);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.ShowCaption = false;
            this.ButtonPanel.Size = new System.Drawing.Size(120, 442);
            this.ButtonPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.ButtonPanel.TabIndex = 1;
            // 
            // ConfigBtn
            // 
            this.ConfigBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfigBtn.HelpText = "";
            this.ConfigBtn.Location = new System.Drawing.Point(10, 100);
            this.ConfigBtn.Name = "ConfigBtn";
            this.ConfigBtn.Size = new System.Drawing.Size(100, 25);
            this.ConfigBtn.TabIndex = 3;
            this.ConfigBtn.Text = "Configure";
            this.ConfigBtn.Click += new System.EventHandler(this.ConfigBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteBtn.HelpText = "";
            this.DeleteBtn.Location = new System.Drawing.Point(10, 130);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(100, 25);
            this.DeleteBtn.TabIndex = 4;
            this.DeleteBtn.Text = "Delete";
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // ChangeReportGroupBtn
            // 
            this.ChangeReportGroupBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChangeReportGroupBtn.HelpText = "";
            this.ChangeReportGroupBtn.Location = new System.Drawing.Point(10, 70);
            this.ChangeReportGroupBtn.Name = "ChangeReportGroupBtn";
            this.ChangeReportGroupBtn.Size = new System.Drawing.Size(100, 25);
            this.ChangeReportGroupBtn.TabIndex = 2;
            this.ChangeReportGroupBtn.Text = "Change group";
            this.ChangeReportGroupBtn.Click += new System.EventHandler(this.ChangeReportGroupBtn_Click);
            // 
            // PreviewBtn
            // 
            this.PreviewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewBtn.HelpText = "";
            this.PreviewBtn.Location = new System.Drawing.Point(10, 10);
            this.PreviewBtn.Name = "PreviewBtn";
            this.PreviewBtn.Size = new System.Drawing.Size(100, 25);
            this.PreviewBtn.TabIndex = 0;
            this.PreviewBtn.Text = "Preview";
            this.PreviewBtn.Click += new System.EventHandler(this.PreviewBtn_Click);
            // 
            // CopyBtn
            // 
            this.CopyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyBtn.HelpText = "";
            this.CopyBtn.Location = new System.Drawing.Point(10, 40);
            this.CopyBtn.Name = "CopyBtn";
            this.CopyBtn.Size = new System.Drawing.Size(100, 25);
            this.CopyBtn.TabIndex = 1;
            this.CopyBtn.Text = "Copy";
            this.CopyBtn.Click += new System.EventHandler(this.CopyBtn_Click);
            // 
            // ConfigTotalReportBtn
            // 
            this.ConfigTotalReportBtn.Appearance.Options.UseTextOptions = true;
            this.ConfigTotalReportBtn.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ConfigTotalReportBtn.HelpText = "";
            this.ConfigTotalReportBtn.Location = new System.Drawing.Point(10, 160);
            this.ConfigTotalReportBtn.Name = "ConfigTotalReportBtn";
            this.ConfigTotalReportBtn.Size = new System.Drawing.Size(100, 40);
            this.ConfigTotalReportBtn.TabIndex = 5;
            this.ConfigTotalReportBtn.Text = "Configure totals";
            this.ConfigTotalReportBtn.Click += new System.EventHandler(this.ConfigTotalReportBtn_Click);
            // 
            // FrmReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 446);
            this.Controls.Add(this.ReportGroupListBox);
            this.Name = "FrmReportList";
            this.Text = "FrmReportList";
            this.Controls.SetChildIndex(this.ReportGroupListBox, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportGroupListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportListBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonPanel)).EndInit();
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
