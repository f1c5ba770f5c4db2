/*
 * Lists asset transfer records in a grid and lets the user filter, add and edit them. Every reload
 * works the same way: a filter string is stored in the Condittion property of the
 * Hr_Assets_Transfer_V2 data object, and then its LoadData is called. LoadData creates that data
 * object, and BindGrid builds the grid columns from its DataSet, so the data object must exist
 * before BindGrid runs. A bottom panel filters by report period dates, note text or transfer code.
 * ShowFormEditor opens the same edit form for both a new record and the focused row.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.ASSET_V2;
using GARRERIA.Base.Controls;

#endregion

#pragma warning disable 1591
namespace GARRERIA.HRMUI.ASSET_V2
{
    public class FrmHr_Assets_Transfer_V2_List : FrmDataList
    {
        #region Khai bao Instance.

        /// <summary>
        /// Container that InitializeComponent creates and Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		/// <summary>
		/// Builds the controls only; unlike the other two constructors it binds no grid, applies no
		/// layout and loads no data.
		/// </summary>
		public FrmHr_Assets_Transfer_V2_List()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// InitializeComponent must run first because BindGrid uses the grid control. Passing today
		/// as both bounds selects the report period that contains today.
		/// </summary>
		public FrmHr_Assets_Transfer_V2_List(GARRERIAMain ftsmain)
			: base(ftsmain, "Hr_AssetsTransferV2")
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			base.LoadLayout();
			BindCboProject(DateTime.Today, DateTime.Today);
		}
		
		/// <summary>
		/// Opened as a dialog with a preset condition. The bottom search panel shows only when
		/// AppName is "NORTHAPP", and the New button shows only when AllowCreateOutRequest is 1.
		/// This constructor never calls BindCboProject, so the period combo is left unfilled.
		/// </summary>
		public FrmHr_Assets_Transfer_V2_List(GARRERIAMain ftsmain, string condittion, bool dlg)
			: base(ftsmain, "Hr_AssetsTransferV2", dlg)
		{
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			base.LoadLayout();
			base.Condition = condittion;
			palBottom.Visible = (XmlConnection.AppName == "NORTHAPP");
			ToolBar.NewVisible = (GARRERIAMain.UserConfig.AllowCreateOutRequest == 1 ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never);
			((Hr_Assets_Transfer_V2)DataObject).Condittion = condittion;
			((Hr_Assets_Transfer_V2)DataObject).LoadData();
		}

        #endregion

        #region LoadData(), BindGrid()

        /// <summary>
        /// Hàm này để lấy dữ liệu từ lớp LOGBUSINESS chuyển qua.
        /// </summary>
        public override void LoadData()
        {
            // In Dic mode the data object wraps the form's existing DataSet and TableName.
            // Otherwise the flag is true for any nonzero vUser, so a vUser of 2 also gives true.
            if (Mode == FormMode.Dic)
                DataObject = new Hr_Assets_Transfer_V2(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new Hr_Assets_Transfer_V2(GARRERIAMain, GARRERIAMain.UserConfig.vUser == 0 ? false : true);
        }

        /// <summary>
        /// Hàm này định dạng lưới, dùng chung cho các form.
        /// </summary>
        public override void BindGrid()
        {
            #region Bind Grid.

            // The grid is created before any column is configured, and BindData is called only
            // after all columns are set.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The two flags come from vUser: 1 gives (true, false), 0 gives (false, true), and any
            // other value gives (false, false). The same pattern repeats for every text column.
            this.grid.SetTextColumn(DataObject.GetFieldInfo("TransferCode"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetTextColumn(DataObject.GetFieldInfo("TransferType"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetTextColumn(DataObject.GetFieldInfo("CancelStatus"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Process_Date"),"","");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Process_Staff"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Note"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetDateColumn(DataObject.GetFieldInfo("ProDate"),"","");
            // The combo columns show the name from a lookup table in the same DataSet, so the
            // Project, Department, Location and Staff tables must be present. Here the flag is
            // true only when vUser is 1.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Proj_ID"), DataObject.DataSet.Tables["Project"], "Proj_ID", "Proj_Rname", ComboComType.NameOnly, 1 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Department"), DataObject.DataSet.Tables["Department"], "DepartmentId", "DESCRIPTION", ComboComType.NameOnly, 1 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Step"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Location_FromID"), DataObject.DataSet.Tables["Location"], "L_ID", "L_NAME", ComboComType.NameOnly, 1 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Location_ToID"), DataObject.DataSet.Tables["Location"], "L_ID", "L_NAME", ComboComType.NameOnly, 1 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetTextColumn(DataObject.GetFieldInfo("sourcedocument"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            // Unlike the other combo columns, this flag is true when vUser is 0.
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("Staff_Request"), DataObject.DataSet.Tables["Staff"], "Staff_ID", "Staff_Name", ComboComType.NameOnly, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Approve"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("GateCode"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser );
            this.grid.SetDateColumn(DataObject.GetFieldInfo("CancelDate"),"","");
            this.grid.SetDateColumn(DataObject.GetFieldInfo("ApprovedDate"), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ApprovedBy"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Url"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser);
            this.grid.SetDateColumn(DataObject.GetFieldInfo("Effdate"), "", "");
            this.grid.SetTextColumn(DataObject.GetFieldInfo("InputUser"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser);
            this.grid.SetNumberColumn(DataObject.GetFieldInfo("Status"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Remark"), 1 == GARRERIAMain.UserConfig.vUser, 0 == GARRERIAMain.UserConfig.vUser);
            // This is the only date column given a format that includes time to the second; the
            // other date columns pass empty format strings.
            this.grid.SetDateTimeColumn(DataObject.GetFieldInfo("InputDate"),"dd/MM/yyyy HH:mm:ss");

            this.grid.BindData();

            #endregion
        }
        #endregion

        #region ShowFormEditor, GetfrmDataEditDetail
        /// <summary>
        /// Hàm này format dữ liệu lên cho trả về form nhập liệu
        /// Flg = True ==> Nếu là lần đầu
        /// Flg = False ==> Nếu là sửa đổi
        /// </summary>
        /// <param name="flgnew"></param>
        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew == true)
            {
                // The add permission is checked before the editor opens.
                CheckSecurityBussiess(DataAction.AddAction);
                string condition = string.Empty; ;
                // The editor receives true only when vUser is exactly 1.
                FrmHr_Assets_Transfer_V2_EditList frm = new FrmHr_Assets_Transfer_V2_EditList(GARRERIAMain,GARRERIAMain.UserConfig.vUser == 1);
                // On Cancel the list reloads using whatever Condittion is current. Any other
                // result closes the editor without reloading.
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    frm.Close();
                    ((Hr_Assets_Transfer_V2)DataObject).LoadData();
                    return;
                }


                frm.Close();
            }
            else
            {
                // DevExpress gives a negative handle when no data row is focused, and in that case
                // editing does nothing.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    CheckSecurityBussiess(DataAction.EditAction);

                    // The focused row's Code becomes the filter, with single quotes doubled; for
                    // example, A'1 yields TransferCode = 'A''1'. The list is not reloaded after
                    // this editor closes.
                    FrmHr_Assets_Transfer_V2_EditList frm = new FrmHr_Assets_Transfer_V2_EditList(GARRERIAMain, constCondition.C_CONST_UNCONDITION, "TransferCode = '" + this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["Code"].ToString().Replace("'", "''") + "'", GARRERIAMain.UserConfig.vUser == 1);
                    DialogResult rs = frm.ShowDialog();
                    frm.Close();
                }
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }

        /// <summary>
        /// The editor type is resolved from the table name by a shared lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Process Event (Grid, CommandPanel)

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        
        }

        /// <summary>
        /// Cấu hình thanh công cụ.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides the edit-list toolbar button after the base layout has been applied.
            ToolBar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region Search

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Nạp danh sách kỳ báo cáo và chọn kỳ chứa khoảng ngày.
        /// </summary>
        private void BindCboProject(DateTime dayfrom, DateTime dayto)
        {
            // Fills the combo and selects the first period whose DayStart is on or before dayfrom
            // and whose DayEnd is on or after dayto. For example, a day inside a period running
            // from the first to the last day of a month selects that period. If no period matches,
            // the selection is left unchanged.
            ArrayList reportperiod = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            this.cboProject.Set(reportperiod);
            for (int i = 0; i < this.cboProject.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod objpe = (ReportPeriod)this.cboProject.ComboBox.Properties.Items[i];
                if (objpe.DayStart <= dayfrom)
                    if (objpe.DayEnd >= dayto)
                    {
                        this.cboProject.ComboBox.SelectedIndex = i;
                        break;
                    }
            }
        }

        /// <summary>
        /// Do something when date is selected.
        /// </summary>
        private void cboProject_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The period bounds are copied into both date editors, and the filter is then
                // built from those editors rather than from the period itself.
                ReportPeriod objPeriod = (ReportPeriod)this.cboProject.ComboBox.SelectedItem;
                this.dcderfrom.DateTime.EditValue = objPeriod.DayStart;
                this.dcdeto.DateTime.EditValue = objPeriod.DayEnd;

                // Converting ProDate to a date drops its time of day, so records on the last day
                // are still included, and both bounds are inclusive.
                string filter = " (convert(date,ProDate ) >= '" + ((DateTime)this.dcderfrom.DateTime.EditValue).ToString("yyyy-MM-dd") + "') " + " AND (convert(date,ProDate) <= '" + ((DateTime)this.dcdeto.DateTime.EditValue).ToString("yyyy-MM-dd") + "')";
                ((Hr_Assets_Transfer_V2)DataObject).Condittion = filter; 
                ((Hr_Assets_Transfer_V2)DataObject).LoadData();
               
            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is handled here; any other exception escapes this
                // handler.
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        /// <summary>
        /// Do something when search button is clicked.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one filter applies, in this priority: note text, then code, then the date
                // range. The note and code match anywhere in the value, and both boxes convert
                // input to upper case.
                if (this.txtName.Textbox.EditValue != null)
                {
                    if (this.txtName.Textbox.EditValue.ToString().Length > 0)
                    {
                        ((Hr_Assets_Transfer_V2)DataObject).Condittion = "Note LIKE N'%" + txtName.Textbox.EditValue.ToString().Replace("'", "''") + "%'";
                        ((Hr_Assets_Transfer_V2)DataObject).LoadData();
                        return;
                    }
                }
                if (this.txtCode.Textbox.EditValue != null)
                {
                    if (this.txtCode.Textbox.EditValue.ToString().Length > 0)
                    {
                        ((Hr_Assets_Transfer_V2)DataObject).Condittion = "TransferCode LIKE N'%" + txtCode.Textbox.EditValue.ToString().Replace("'", "''") + "%'";
                        ((Hr_Assets_Transfer_V2)DataObject).LoadData();
                        return;
                    }
                }

                // This is the fallback when both text boxes are empty. Both date editors must hold
                // DateTime values, otherwise the cast throws and is caught below.
                string filter = " (convert(date,ProDate ) >= '" + ((DateTime)this.dcderfrom.DateTime.EditValue).ToString("yyyy-MM-dd") + "') " + " AND (convert(date,ProDate) <= '" + ((DateTime)this.dcdeto.DateTime.EditValue).ToString("yyyy-MM-dd") + "')";
                ((Hr_Assets_Transfer_V2)DataObject).Condittion = filter;
                ((Hr_Assets_Transfer_V2)DataObject).LoadData();
            }
            catch (Exception ex)
            {
                // Every exception is routed here, which is broader than the combo handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_Transfer_V2_List));
            this.dcdeto = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dcderfrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboProject = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.garreriaLabel16 = new GARRERIA.Base.Controls.GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(805, 40);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 40);
            this.palMain.Size = new System.Drawing.Size(805, 335);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(805, 5);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.garreriaLabel16);
            this.palBottom.Controls.Add(this.txtCode);
            this.palBottom.Controls.Add(this.txtName);
            this.palBottom.Controls.Add(this.dcdeto);
            this.palBottom.Controls.Add(this.dcderfrom);
            this.palBottom.Controls.Add(this.cboProject);
            this.palBottom.Controls.Add(this.btnSearch);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBottom.Location = new System.Drawing.Point(0, 380);
            this.palBottom.Size = new System.Drawing.Size(805, 30);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(805, 40);
            this.palRight.Size = new System.Drawing.Size(0, 335);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(805, 40);
            this.splitRight.Size = new System.Drawing.Size(0, 335);
            // 
            // dcdeto
            // 
            this.dcdeto.BackColor = System.Drawing.Color.Transparent;
            this.dcdeto.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dcdeto.HelpText = "";
            this.dcdeto.IsChanged = false;
            this.dcdeto.LabelLength = 45;
            this.dcdeto.LabelText = resources.GetString("dcdeto.LabelText");
            this.dcdeto.Location = new System.Drawing.Point(150, 3);
            this.dcdeto.Name = "dcDeTo";
            this.dcdeto.Size = new System.Drawing.Size(100, 23);
            this.dcdeto.TabIndex = 37;
            this.dcdeto.Text = "garreriaDateCom1";
            // 
            // dcderfrom
            // 
            this.dcderfrom.BackColor = System.Drawing.Color.Transparent;
            this.dcderfrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dcderfrom.HelpText = "";
            this.dcderfrom.IsChanged = false;
            this.dcderfrom.LabelLength = 33;
            this.dcderfrom.LabelText = resources.GetString("dcderfrom.LabelText");
            this.dcderfrom.Location = new System.Drawing.Point(11, 3);
            this.dcderfrom.Name = "dcDeRFrom";
            this.dcderfrom.Size = new System.Drawing.Size(93, 23);
            this.dcderfrom.TabIndex = 36;
            this.dcderfrom.Text = "garreriaDateCom1";
            // 
            // cboProject
            // 
            this.cboProject.BackColor = System.Drawing.Color.Transparent;
            this.cboProject.HelpText = "";
            this.cboProject.LabelLength = 200;
            this.cboProject.LabelText = "153170";
            this.cboProject.Location = new System.Drawing.Point(256, 3);
            this.cboProject.Name = "cboProject";
            this.cboProject.Size = new System.Drawing.Size(200, 23);
            this.cboProject.TabIndex = 33;
            this.cboProject.Text = "Danh sách kỳ lương";
            this.cboProject.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboProject_ComboChange);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(714, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 30);
            this.btnSearch.TabIndex = 34;
            this.btnSearch.Text = "153221";
            this.btnSearch.ToolTip = "153167";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtName
            // 
            this.txtName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtName.HelpText = "";
            this.txtName.LabelLength = 100;
            this.txtName.LabelText = "19077";
            this.txtName.Location = new System.Drawing.Point(555, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(153, 23);
            this.txtName.TabIndex = 38;
            this.txtName.Text = "19077";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCode.HelpText = "";
            this.txtCode.LabelLength = 50;
            this.txtCode.LabelText = "2228";
            this.txtCode.Location = new System.Drawing.Point(469, 3);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(84, 23);
            this.txtCode.TabIndex = 39;
            this.txtCode.Text = "2228";
            // 
            // garreriaLabel16
            // 
            this.garreriaLabel16.AutoSize = true;
            this.garreriaLabel16.HelpText = "";
            this.garreriaLabel16.Location = new System.Drawing.Point(656, 7);
            this.garreriaLabel16.Name = "garreriaLabel16";
            this.garreriaLabel16.Size = new System.Drawing.Size(52, 17);
            this.garreriaLabel16.TabIndex = 40;
            this.garreriaLabel16.Text = "153160";
            // 
            // FrmHr_Assets_Transfer_V2_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 410);
            this.Name = "16405";
            this.Text = "16405";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// dcderfrom and dcdeto hold the date range bounds that both filter handlers read back.
        /// </summary>
        private GARRERIADateCom dcderfrom;
        private GARRERIADateCom dcdeto;
        private GARRERIASingleComboCom cboProject;
        private GARRERIAButton btnSearch;
        private GARRERIATextCom txtName;
        private GARRERIATextCom txtCode;
        private GARRERIALabel garreriaLabel16;

        #endregion

        /// <summary>
        /// Releases the component container when disposing, then lets the base form dispose its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				if (components != null)
                    components.Dispose();
            }
			
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
