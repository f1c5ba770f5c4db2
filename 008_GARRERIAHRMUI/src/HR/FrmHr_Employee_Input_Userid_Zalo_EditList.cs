/*
 * A WinForms edit-list form that shows employees in a grid next to a department tree and runs
 * several bulk actions on them. The constructor loads the data object, binds the tree, configures
 * the grid and tree, restores the layout, and then focuses the first department. Every button
 * handler works on the same DataObject table. One handler creates employees and reloads. Two pass
 * every non-empty User_Id to an Hr_Zalo_Oa object. The last pulls User_Id values from an HTTP API
 * and merges them into the loaded rows by ID and Code.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Input_Userid_Zalo_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject. It is set only when LoadData first
        /// creates that object. The else branch of LoadData and SendAligarid_Click depend on it
        /// being set by then.
        /// </summary>
        public Hr_Employee_Input_Userid_Zalo Hr_Userid_Zalo;

        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnSendAligarid;
        private GARRERIA.Base.Controls.GARRERIAButton btnSendMeginal;
        private GARRERIA.Base.Controls.GARRERIAButton btnGetAligarid;
        private GARRERIA.Base.Controls.GARRERIAButton btnSendLinkWXG;

        #region initialization

        public FrmHr_Employee_Input_Userid_Zalo_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Input_Userid_Zalo_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();

            ShowTextFooter = true;

            // These three relation fields tie the department tree to the grid: a tree node's
            // department ID is matched against the employee's Department_ID.
            RelTreeListIdField = DefineFieldName.Hr_Department.ID;
            RelGridIdField = DefineFieldName.Hr_Department.ID;
            ParentRelGridIdField = DefineFieldName.Hr_Employee.Department_ID;

            // LoadData must run before BindTreeList, because binding reads DataObject.DataSet.
            LoadData();

            ShowTreeList = true;

            BindTreeList();
            ConfigGrid();
            ConfigTreeList();

            LoadLayout();

            // This guard is needed because Nodes[0] would throw when there are no departments.
            if (treeList.Nodes.Count > 0)
            {
                int FocusResult = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        #endregion

        #region Data

        public override void LoadData()
        {
            // The first call builds the data object and caches a typed reference to it. Later
            // calls reload through that cached reference instead of replacing the object.
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Input_Userid_Zalo(GARRERIAMain, true);
                Hr_Userid_Zalo = (Hr_Employee_Input_Userid_Zalo)DataObject;
            }
            else
            {
                Hr_Userid_Zalo.LoadData();
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Employee.ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Employee.User_Id), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Employee.Code), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Employee.Gender), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.OuCode), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.Name), true, false);

            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Employee.Department_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.Parent_ID), true, false);

            // Chose is the only checkbox column; the columns above are text columns.
            grid.SetCheckColumn(DataObject.GetFieldInfo(DefineFieldName.Chose));
            grid.BindData();
        }

        private void SendAligarid_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", "Thực hiện gửi form đăng ký được zalo khi đăng ký máy Pos", "Processing ...");

                // The table is reloaded after CreateEmployee so the grid reflects the new state.
                // Every path hides the wait dialog in finally, and errors are shown as a message
                // box.
                Hr_Userid_Zalo.CreateEmployee();
                Hr_Userid_Zalo.LoadData();

                WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        private void SendMeginal_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", "Thực hiện gửi form đăng ký được zalo khi đăng ký chấm công", "Processing ...");

                Hr_Zalo_Oa Zalo = new Hr_Zalo_Oa(GARRERIAMain);
                // Collects User_Id from every row, whether or not Chose is ticked, and skips empty
                // values. A DBNull becomes "" through ToString. For example, rows "a", "" and
                // DBNull give ["a"].
                string[] ListZaloID = DataObject.DataTable.Rows.Cast<DataRow>().Where(p => p["User_Id"].ToString() != "").Select(p => p["User_Id"].ToString()).ToArray<string>();
                bool Ischecksend = Zalo.SendAllUserId(ListZaloID);

                WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        private void SendLinkWXG_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", "Thực hiện Tạo link (Liên kết) trên Zalo OA cho các nhân viên", "Processing ...");

                Hr_Zalo_Oa Zalo = new Hr_Zalo_Oa(GARRERIAMain);
                string[] ListZaloID = DataObject.DataTable.Rows.Cast<DataRow>().Where(p => p["User_Id"].ToString() != "").Select(p => p["User_Id"].ToString()).ToArray<string>();
                // The same non-empty User_Id list as the registration send is passed here to the
                // link-creation call.
                bool Ischecksend = Zalo.SendLinkAllUserId(ListZaloID);

                WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        #endregion

        #region Treelist

        public override void BindTreeList()
        {
            // The tree reads a companion table named after the grid table plus "_TreeList". For
            // example, table "X" gives "X_TreeList". Nesting comes from ID and Parent_ID.
            treeList.CreateTreeList(DataObject.DataSet.Tables[DataObject.DataTable.TableName + "_TreeList"], DefineFieldName.Hr_Department.ID, DefineFieldName.Hr_Department.Parent_ID);

            treeList.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.Parent_ID), false);
            // Only the department name is visible in the tree; the two ID columns are hidden.
            treeList.SetTextColumn(DataObject.GetFieldInfo(DefineFieldName.Hr_Department.Name), true);

            treeList.BindData();
        }

        #endregion

        #region Event

        private void btnGetAligarid_Click(object sender, EventArgs e)
        {
            try
            {
                WaitDialogShow("", "", "Lấy thông tin mã chấm công Aligarid", "Processing ...");

                // Lấy về dữ liệu cần update.
                string url = GARRERIAMain.SystemVars.GetSystemVar("HRM_API_URL").ToString() + "/GARRERIA_HRM_API/1.0.0/Hr_Employee_Input_Userid_Zalo" + GARRERIAMain.SystemVars.GetSystemVar("HRM_API_QUERY").ToString();
                // The URL is HRM_API_URL, then the fixed path, then HRM_API_QUERY. The JSON body
                // is read as a table that must have ID, Code and User_Id columns.
                var webRequest = new HttpClient();
                var response = webRequest.GetAsync(url).Result;
                DataTable DataTable_Update = JsonConvert.DeserializeObject<DataTable>(response.Content.ReadAsStringAsync().Result);

                DataTable Hr_Zalo_Table = DataObject.DataTable;
                // A composite key on ID and Code lets Rows.Find look up a row by that pair.
                // Setting the key fails if the loaded rows already contain a duplicate pair.
                Hr_Zalo_Table.PrimaryKey = new DataColumn[]
                {
                    DataObject.DataTable.Columns[DefineFieldName.Hr_Employee.ID],
                    DataObject.DataTable.Columns[DefineFieldName.Hr_Employee.Code],
                };

                foreach (DataRow Row in DataTable_Update.Rows)
                {
                    // API rows whose ID and Code pair is not loaded are skipped. For matched rows,
                    // only User_Id is copied. This handler changes the in-memory table only and
                    // calls no save.
                    DataRow FindRow = DataObject.DataTable.Rows.Find(new object[] { Row[DefineFieldName.Hr_Employee.ID], Row[DefineFieldName.Hr_Employee.Code] });
                    if (FindRow != null)
                    {
                        FindRow[DefineFieldName.Hr_Employee.User_Id] = Row[DefineFieldName.Hr_Employee.User_Id];
                        FindRow.EndEdit();
                    }
                }
                WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                WaitDialogHide();
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four buttons, each 130 by 42, in groupTop at x positions 5, 140, 275 and 410, a
        /// step of 135. Each button's Click is wired to one of the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Input_Userid_Zalo_EditList));
            this.btnSendAligarid = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSendMeginal = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSendLinkWXG = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnGetAligarid = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 52);
            this.groupGrid.Size = new System.Drawing.Size(917, 480);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(917, 532);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(917, 532);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnGetAligarid);
            this.groupTop.Controls.Add(this.btnSendLinkWXG);
            this.groupTop.Controls.Add(this.btnSendMeginal);
            this.groupTop.Controls.Add(this.btnSendAligarid);
            this.groupTop.Size = new System.Drawing.Size(917, 52);
            // 
            // btnSendAligarid
            // 
            this.btnSendAligarid.Appearance.Options.UseTextOptions = true;
            this.btnSendAligarid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSendAligarid.HelpText = "";
            this.btnSendAligarid.Image = ((System.Drawing.Image)(resources.GetObject("btnSendAligarid.Image")));
            this.btnSendAligarid.Location = new System.Drawing.Point(5, 5);
            this.btnSendAligarid.Name = "btnSendAligarid";
            this.btnSendAligarid.Size = new System.Drawing.Size(130, 42);
            this.btnSendAligarid.TabIndex = 0;
            this.btnSendAligarid.Text = "Gửi đăng ký máy Pos";
            this.btnSendAligarid.Click += new System.EventHandler(this.SendAligarid_Click);
            // 
            // btnSendMeginal
            // 
            this.btnSendMeginal.Appearance.Options.UseTextOptions = true;
            this.btnSendMeginal.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSendMeginal.HelpText = "";
            this.btnSendMeginal.Image = ((System.Drawing.Image)(resources.GetObject("btnSendMeginal.Image")));
            this.btnSendMeginal.Location = new System.Drawing.Point(140, 5);
            this.btnSendMeginal.Name = "btnSendMeginal";
            this.btnSendMeginal.Size = new System.Drawing.Size(130, 42);
            this.btnSendMeginal.TabIndex = 1;
            this.btnSendMeginal.Text = "Gửi đăng ký chấm công";
            this.btnSendMeginal.Click += new System.EventHandler(this.SendMeginal_Click);
            // 
            // btnSendLinkWXG
            // 
            this.btnSendLinkWXG.Appearance.Options.UseTextOptions = true;
            this.btnSendLinkWXG.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSendLinkWXG.HelpText = "";
            this.btnSendLinkWXG.Image = ((System.Drawing.Image)(resources.GetObject("btnSendLinkWXG.Image")));
            this.btnSendLinkWXG.Location = new System.Drawing.Point(275, 5);
            this.btnSendLinkWXG.Name = "btnSendLinkWXG";
            this.btnSendLinkWXG.Size = new System.Drawing.Size(130, 42);
            this.btnSendLinkWXG.TabIndex = 2;
            this.btnSendLinkWXG.Text = "Tạo link Zalo OA";
            this.btnSendLinkWXG.Click += new System.EventHandler(this.SendLinkWXG_Click);
            // 
            // btnGetAligarid
            // 
            this.btnGetAligarid.Appearance.Options.UseTextOptions = true;
            this.btnGetAligarid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGetAligarid.HelpText = "";
            this.btnGetAligarid.Image = ((System.Drawing.Image)(resources.GetObject("btnGetAligarid.Image")));
            this.btnGetAligarid.Location = new System.Drawing.Point(410, 5);
            this.btnGetAligarid.Name = "btnGetAligarid";
            this.btnGetAligarid.Size = new System.Drawing.Size(130, 42);
            this.btnGetAligarid.TabIndex = 3;
            this.btnGetAligarid.Text = "Lấy mã Aligarid";
            this.btnGetAligarid.Click += new System.EventHandler(this.btnGetAligarid_Click);
            // 
            // FrmHr_Employee_Input_Userid_Zalo_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 584);
            this.Name = "FrmHr_Employee_Input_Userid_Zalo_EditList";
            this.Text = "FrmHr_Employee_Input_Userid_Zalo_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
