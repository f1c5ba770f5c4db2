/*
 * Shows the server's folders as a checkable tree and hands the checked ones back to the caller
 * through SelectedFolders and DialogResult. The tree is built from the "Folders" table of a
 * Sys_Server_File data object. Rows are linked by FolderID and ParentFolderID. Both buttons run
 * one handler, which reads the Check flags as the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Server_Folder_List : GARRERIA.Base.Forms.FrmDataTreeList
    {
        private IContainer components = null;

        private GARRERIA.Base.Controls.GARRERIAButton btnSelect;
        private GARRERIA.Base.Controls.GARRERIAButton btnClose;

        /// <summary>
        /// Read by the caller after the dialog closes: "*" when every folder is checked, a
        /// comma-separated list of distinct FolderIDs when only some are, empty when none are.
        /// </summary>
        public string SelectedFolders = string.Empty;

        public FrmSys_Server_Folder_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Folder")
        {
            InitializeComponent();

            // BindGrid dereferences DataObject.DataSet.Tables["Folders"], so DataObject must
            // already hold that table here.
            this.BindGrid();

            this.ConfigTree();
            this.ConfigAction();
            this.LoadLayout();
        }

        #region Override

        public override void BindGrid()
        {
            // Each row is nested under the row whose FolderID equals its ParentFolderID.
            Tree.CreateTreeList(this.DataObject.DataSet.Tables["Folders"], "FolderID", "ParentFolderID");

            Tree.SetCheckColumn(this.DataObject.GetFieldInfo("Check"));
            Tree.SetTextColumn(this.DataObject.GetFieldInfo("FolderID"), true);
            Tree.SetTextColumn(this.DataObject.GetFieldInfo("ParentFolderID"), true);
            Tree.SetTextColumn(this.DataObject.GetFieldInfo("FolderName"), true);

            Tree.BindData();
        }

        public override void LoadData()
        {
            this.DataObject = new Sys_Server_File(this.GARRERIAMain);
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
            Tree.OptionsSelection.MultiSelect = false;
            // The tree is made editable, but FolderName is locked and Check is opened, so ticking
            // boxes is the only edit left to the user.
            Tree.OptionsBehavior.Editable = true;
            Tree.Columns["Check"].OptionsColumn.ReadOnly = false;
            Tree.Columns["FolderName"].OptionsColumn.AllowEdit = false;
        }

        #endregion

        #region Event

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Select and Close share one path, so the result depends on the checked rows, not on
            // which button was pressed.
            btnClose_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            var TotalRow = DataObject.DataSet.Tables["Folders"].Rows.Count;
            var CheckRow = DataObject.DataSet.Tables["Folders"].Select("[Check] = 1").Length;

            // An empty table also matches here (0 rows, 0 checked), so it returns "*" with OK.
            if (TotalRow == CheckRow)
            {
                this.SelectedFolders = "*";

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                
                return;
            }

            var Rows = DataObject.DataSet.Tables["Folders"].Select("[Check] = 1");

            if (Rows != null && Rows.Count() > 0)
            {
                // Values are trimmed before Distinct, so checked FolderIDs " 12", "12" and "7"
                // give "12,7".
                this.SelectedFolders = string.Join(",", Rows.Select(c => c["FolderID"].ToString().Trim()).Distinct());
                
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                
                return;
            }
            
            // Reached only when the table has rows and none of them is checked.
            this.SelectedFolders = "";
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            
            this.Close();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This class never assigns components, so this branch is skipped here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSys_Server_Folder_List));
            this.btnSelect = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(531, 65);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnClose);
            this.palBottom.Controls.Add(this.btnSelect);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 23);
            this.palBottom.Size = new System.Drawing.Size(352, 42);
            // 
            // palHeader
            // 
            this.palHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.palHeader.Location = new System.Drawing.Point(0, 65);
            this.palHeader.Size = new System.Drawing.Size(352, 23);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(352, 425);
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance.Options.UseTextOptions = true;
            this.btnSelect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSelect.HelpText = "";
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.Location = new System.Drawing.Point(10, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 26);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "เลือก";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClose.HelpText = "";
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(104, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 26);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "ปิด";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSys_Server_Folder_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(352, 513);
            this.Name = "FrmSys_Server_Folder_List";
            this.Text = "FrmSys_Server_Folder_List";
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
