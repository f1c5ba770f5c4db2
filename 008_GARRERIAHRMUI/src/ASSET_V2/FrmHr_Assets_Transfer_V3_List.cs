/*
 * A list form for asset transfer records that builds a grid over its data object and re-queries it
 * through filter strings assigned to DataObject.Condittion, each followed by DataObject.LoadData.
 * The filters come from a report-period combo, two text boxes or a typed date range in palBottom.
 * The create and edit actions open FrmHr_Assets_Transfer_V3_EditList. Deletion removes the focused
 * record, keyed by its transfer code, from both DataObject and OldDataSet. BindGrid needs a
 * populated DataObject, so it runs before any layout or combo setup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;

namespace GARRERIA.HRMUI.ASSET_V2
{
	public class FrmHr_Assets_Transfer_V3_List : FrmDataList
	{
		#region Constructor
		/// <summary>
		/// Only builds the controls: no grid is bound, no layout is loaded and no data is fetched.
		/// </summary>
		public FrmHr_Assets_Transfer_V3_List() {
			InitializeComponent();
		}
		/// <summary>
		/// The order matters: the grid is created and configured before the saved layout is
		/// applied. LoadCombo runs last and selects a period that covers today.
		/// </summary>
		public FrmHr_Assets_Transfer_V3_List(GARRERIAMain ftsmain):base(ftsmain, "Hr_Assets_Transfer_V3") {
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			LoadCombo(DateTime.Today, DateTime.Today);
		}

		/// <summary>
		/// Dialog variant: the caller's condition goes both to the form and to DataObject, and rows
		/// are fetched at once. LoadCombo is not called here, so the period combo stays empty. The
		/// filter panel and the New button show only when SharedData.GlobalIsDebug is true.
		/// </summary>
		public FrmHr_Assets_Transfer_V3_List(GARRERIAMain ftsmain, string condittion, bool dlg)
			: base(ftsmain, "Hr_Assets_Transfer_V3", dlg) {
			InitializeComponent();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			Condition = condittion;
			palBottom.Visible = SharedData.GlobalIsDebug;
			ToolBar.NewVisible = SharedData.GlobalIsDebug ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			DataObject.Condittion = condittion;
			DataObject.LoadData();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The filter controls below are created and placed in palBottom by InitializeComponent.
		/// </summary>
		private GARRERIADateCom txtTuNgay;
		private GARRERIADateCom txtDenNgay;
		private GARRERIASingleComboCom ddlThangLoad;
		private GARRERIAButton cmdViewData;
		private GARRERIATextCom txtTranfer_ID;
		private GARRERIATextCom txtTranfer_Code;
		private GARRERIALabel lblTest;

		#region Load & Bind Grid
		public override void LoadData()
		{
			#region #
			// Only creates DataObject. In EXISTING mode it wraps the DataSet and TableName the
			// form already holds. In this file, rows are fetched by DataObject.LoadData after a
			// condition is set.
			if (Mode == LOADMODE.EXISTING)
			{
				DataObject = new Hr_Assets_Transfer_V3((GARRERIAMain)GARRERIAMain, DataSet, TableName);
			}
			else
			{
				DataObject = new Hr_Assets_Transfer_V3((GARRERIAMain)GARRERIAMain, SharedData.GlobalIsDebug);
			}
			#endregion
		}

		public override void BindGrid()
        {
           
            #region Config Column
            try
            {

                // CreateGrid must run before any Set*Column call, and BindData must run after the
                // last one. Columns pass SharedData.GlobalIsDebug as extra flags, so their setup
                // differs between debug and normal runs.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_TRANFER_CODE), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_EMPLOYEE_NAME), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_CODE), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_FULLNAME), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_EMPLOYEE_ASSETS_ID), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_NAME_ASSETS), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_ASSETS_CODE), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_DAY), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_EMPLOYEE_ID), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_DATE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REASON));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_TIMES));
                // Combo columns read lookup tables from the same DataSet, chosen by the T_
                // constants. They store the EMPLOYEE_ID value and display EMPLOYEE_NAME.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_EMPLOYEE_ID_PROVIDE),
                                    DataObject.DataSet.Tables[Hr_Assets_Transfer_V3.T_EMPLOYEE_ID_PROVIDE], "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.NameOnly, SharedData.GlobalIsDebug);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_EMPLOYEE_RECIVED_ID),
                                    DataObject.DataSet.Tables[Hr_Assets_Transfer_V3.T_EMPLOYEE_RECIVED_ID], "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.NameOnly, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_CREATED_BY), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_CREATED_DATE), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REF_EMPLOYEE_ID),
                                    DataObject.DataSet.Tables[Hr_Assets_Transfer_V3.T_REF_EMPLOYEE_ID], "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.NameOnly, SharedData.GlobalIsDebug);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REF_EMPLOYEE_ASSETS_ID),
                                    DataObject.DataSet.Tables[Hr_Assets_Transfer_V3.T_REF_EMPLOYEE_ASSETS_ID], "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.NameOnly, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REF_ASSETS_NAME), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REF_ASSETS_CODE), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);

                // Here the REF_ID lookup uses REF_ID as both the stored value and the displayed
                // text.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_REF_ID), DataObject.DataSet.Tables[Hr_Assets_Transfer_V3.T_REF_ID], "REF_ID", "REF_ID", ComboComType.NameOnly, SharedData.GlobalIsDebug);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_STATUS), SharedData.GlobalIsDebug);
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_FILE_ID), SharedData.GlobalIsDebug, SharedData.GlobalIsDebug);
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_CANCEL_DATE));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_APPROVED_DATE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_NOTE));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_DOCUMENT_ID));
                grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_UPDATED_DATE));
                
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_MODIFIED_BY));
                 grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Assets_Transfer_V3.F_MODIFIED_DATE));
                grid.BindData();

            }
            catch (Exception ex)
            {
                // Any failure while building columns is rethrown to the constructor that called
                // BindGrid.
                throw ex;
            }

            #endregion
        }
		
			#endregion
		#region Load & Save Layout
		/// <summary>
		/// These three overrides only delegate to FrmDataList.
		/// </summary>
		protected override void LayoutGrid()
		{
			base.LayoutGrid();
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// For a new record, the permission check runs before the editor is built. Only an OK
		/// result reloads the list, using whatever condition DataObject currently holds.
		/// </summary>
		public override void ShowFormEditor(bool flgnew)
        {
                        
            if (flgnew)  //Creat new
            {
                CheckSecurityBussiess(DataAction.AddAction);
                var frmDetl = new FrmHr_Assets_Transfer_V3_EditList(GARRERIAMain, SharedData.GlobalIsDebug);

                if (frmDetl.ShowDialog() == DialogResult.OK)
                {
                    frmDetl.Close();
                    DataObject.LoadData();
                }
                else
                {
                    frmDetl.Dispose();
                    frmDetl.Close();
                }
            }                   
            else //Edit
            {
                // A negative FocusedRowHandle means no data row is focused, so nothing opens. The
                // editor is keyed by the focused row's transfer code, converted to a string with
                // "" as the default. This path does not reload the grid afterwards.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    CheckSecurityBussiess(DataAction.EditAction);
                    var frmDetl = new FrmHr_Assets_Transfer_V3_EditList(GARRERIAMain, CheckHelper.ConvertToString(grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[Hr_Assets_Transfer_V3.F_TRANFER_CODE], ""), SharedData.GlobalIsDebug);
                    DialogResult rt = frmDetl.ShowDialog();
                    frmDetl.Dispose();
                    frmDetl.Close();
                }
            }
        }

        public override void DeleteRecord()
        {
            // Deletion needs a focused data row, the delete permission and a Yes to the localized
            // MSG00002 prompt, in that order.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                CheckSecurityBussiess(DataAction.DeleteAction);
                if (GARRERIAMessageBox.ShowYesNoMessage((string)GARRERIAMain.MsgManager.Localize("MSG00002")) == DialogResult.Yes)
                {
                    object id = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[Hr_Assets_Transfer_V3.F_TRANFER_CODE];
                   UpdateDeletedRecord(id);
                }
            }
        }

        /// <summary>
        /// The row is first removed through DataObject. AcceptChanges then commits the change so
        /// that no pending deletion stays in DataTable.
        /// </summary>
        public override void UpdateDeletedRecord(object id)
        {
            #region #
            DataObject.DeleteInData(id);
            DataObject.DataTable.AcceptChanges();
            // OldDataSet rows are matched by comparing transfer codes as strings. A null id
            // touches none of them. Their AcceptChanges commits the deletion in that table as
            // well.
            if (OldDataSet != null && OldDataSet.Tables[TableName] != null)
            {
                foreach (DataRow r in OldDataSet.Tables[TableName].Rows)
                {
                    if (id != null && r[Hr_Assets_Transfer_V3.F_TRANFER_CODE].ToString() == id.ToString())
                        r.Delete();
                }
                OldDataSet.Tables[TableName].AcceptChanges();
            }
            // The indicator width is recomputed from the new row count. DataChanged is cleared
            // because the deletion has already been applied.
            grid.ViewGrid.RefreshData();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            DataChanged = false;
            #endregion
        }

        /// <summary>
        /// Does nothing; the editor is opened through ShowFormEditor.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// Looks up the edit-list form type for a table name through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Private Form Method
        /// <summary>
        /// Selects the first period whose DayStart is on or before tungay and whose DayEnd is on or
        /// after denngay. For example, with period A covering days 1–31, period B covering days
        /// 32–59 and a range of day 40 to day 40, A fails the DayEnd test and B is selected. If no
        /// period matches, the selection is left unchanged.
        /// </summary>
        private void LoadCombo(DateTime tungay, DateTime denngay)
        {
            //Load Report Period
            ArrayList alPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            ddlThangLoad.Set(alPeriods);
            for (int i = 0; i < ddlThangLoad.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)ddlThangLoad.ComboBox.Properties.Items[i];
                if (period.DayStart <= tungay)
                {
                    if (period.DayEnd >= denngay)
                    {
                        ddlThangLoad.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The period's bounds are written into txtTuNgay and txtDenNgay and then read back, so the
        /// date boxes and the filter always agree. The filter is inclusive at both ends and formats
        /// dates as yyyy-MM-dd, giving " AND DATE &gt;= 'start' AND DATE &lt;= 'end'". Only
        /// GARRERIAException is caught here; other exceptions propagate.
        /// </summary>
        private void cmbPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod r = (ReportPeriod)ddlThangLoad.ComboBox.SelectedItem;
                txtTuNgay.DateTime.EditValue = r.DayStart;
                txtDenNgay.DateTime.EditValue = r.DayEnd;
                string[] condittionarray = new string[5];
                condittionarray[0] = " AND DATE >= '";
                condittionarray[1] = ((DateTime)txtTuNgay.DateTime.EditValue).ToString("yyyy-MM-dd");
                condittionarray[2] = "' AND DATE <= '";
                condittionarray[3] = ((DateTime)txtDenNgay.DateTime.EditValue).ToString("yyyy-MM-dd");
                condittionarray[4] = "'";

                string Condition = string.Concat(condittionarray);
                DataObject.Condittion = Condition;
                DataObject.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only one filter is applied, in this order of precedence: asset id text, then transfer
        /// code text, then the date boxes. A non-empty field returns early, so the fields below it
        /// are ignored.
        /// </summary>
        private void cmdViewData_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (txtTranfer_ID.Textbox.EditValue != null)
                {
                    if (txtTranfer_ID.Textbox.EditValue.ToString().Length > 0)
                    {
                        // Single quotes are doubled because the typed text is placed inside an
                        // N'...' literal. Like the date filter, this condition has a leading
                        // AND, and it replaces any period filter.
                        var condition = " AND " + Hr_Assets_Transfer_V3.F_EMPLOYEE_ASSETS_ID + " LIKE N'%" + txtTranfer_ID.Textbox.EditValue.ToString().Replace("'", "''") + "%'";
                        DataObject.Condittion = condition;
                        DataObject.LoadData();
                        return;
                    }
                }
                if (txtTranfer_Code.Textbox.EditValue != null)
                {
                    if (txtTranfer_Code.Textbox.EditValue.ToString().Length> 0)
                    {
                        // The transfer code is matched the same way as the asset id, as a
                        // substring. For example, typing a'b produces LIKE N'%a''b%'.
                        var condition = " AND " + Hr_Assets_Transfer_V3.F_TRANFER_CODE + " LIKE N'%" + txtTranfer_Code.Textbox.EditValue.ToString().Replace("'", "''") + "%'";
                        DataObject.Condittion = condition;
                        DataObject.LoadData();
                        return;
                    }
                }
                // The fallback uses whatever dates are in the two boxes, which may have been typed
                // rather than taken from a period. An empty box makes the DateTime cast throw.
                // That exception is caught by the general handler below and passed to the
                // ExceptionManager.
                string[] condittionarray = new string[5];
                condittionarray[0] = " AND DATE >= '";
                condittionarray[1] = ((DateTime)txtTuNgay.DateTime.EditValue).ToString("yyyy-MM-dd");
                condittionarray[2] = "' AND DATE <= '";
                condittionarray[3] = ((DateTime)txtDenNgay.DateTime.EditValue).ToString("yyyy-MM-dd");
                condittionarray[4] = "'";

                string Condition = string.Concat(condittionarray);
                DataObject.Condittion = Condition;
                DataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion  

        /// <summary>
        /// Disposes the components container before the base form releases its own resources.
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
        /// Creates the filter controls, puts them in palBottom docked at the bottom, and connects
        /// ComboChange to cmbPeriod_ComboChange and Click to cmdViewData_Click. The base panels are
        /// suspended with BeginInit/SuspendLayout at the start, and each is resumed with
        /// EndInit/ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_Transfer_V3_List));
            this.txtDenNgay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTuNgay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ddlThangLoad = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdViewData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtTranfer_ID = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtTranfer_Code = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.lblTest = new GARRERIA.Base.Controls.GARRERIALabel();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(3374, 50);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 50);
            this.palMain.Size = new System.Drawing.Size(1926, 1035);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(10, 1035);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.lblTest);
            this.palBottom.Controls.Add(this.txtTranfer_ID);
            this.palBottom.Controls.Add(this.txtTranfer_Code);
            this.palBottom.Controls.Add(this.txtDenNgay);
            this.palBottom.Controls.Add(this.txtTuNgay);
            this.palBottom.Controls.Add(this.ddlThangLoad);
            this.palBottom.Controls.Add(this.cmdViewData);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 1085);
            this.palBottom.Size = new System.Drawing.Size(3100, 90);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1936, 50);
            this.palRight.Size = new System.Drawing.Size(13, 1035);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1931, 50);
            this.splitRight.Size = new System.Drawing.Size(5, 1035);
            // 
            // txtDenNgay
            // 
            this.txtDenNgay.BackColor = System.Drawing.Color.Transparent;
            this.txtDenNgay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDenNgay.HelpText = "";
            this.txtDenNgay.IsChanged = false;
            this.txtDenNgay.LabelLength = 55;
            this.txtDenNgay.LabelText = "Đến ngày";
            this.txtDenNgay.Location = new System.Drawing.Point(260, 5);
            this.txtDenNgay.Name = "txtDenNgay";
            this.txtDenNgay.Size = new System.Drawing.Size(222, 23);
            this.txtDenNgay.TabIndex = 17;
            this.txtDenNgay.Text = "Đến ngày";
            // 
            // txtTuNgay
            // 
            this.txtTuNgay.BackColor = System.Drawing.Color.Transparent;
            this.txtTuNgay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTuNgay.HelpText = "";
            this.txtTuNgay.IsChanged = false;
            this.txtTuNgay.LabelLength = 55;
            this.txtTuNgay.LabelText = "Từ ngày";
            this.txtTuNgay.Location = new System.Drawing.Point(6, 5);
            this.txtTuNgay.Name = "txtTuNgay";
            this.txtTuNgay.Size = new System.Drawing.Size(218, 23);
            this.txtTuNgay.TabIndex = 16;
            this.txtTuNgay.Text = "Từ ngày";
            // 
            // ddlThangLoad
            // 
            this.ddlThangLoad.BackColor = System.Drawing.Color.Transparent;
            this.ddlThangLoad.HelpText = "";
            this.ddlThangLoad.LabelLength = 55;
            this.ddlThangLoad.LabelText = "Kỳ chấm";
            this.ddlThangLoad.Location = new System.Drawing.Point(6, 34);
            this.ddlThangLoad.Name = "ddlThangLoad";
            this.ddlThangLoad.Size = new System.Drawing.Size(476, 23);
            this.ddlThangLoad.TabIndex = 15;
            this.ddlThangLoad.Text = "Kỳ chấm";
            this.ddlThangLoad.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbPeriod_ComboChange);
            // 
            // cmdViewData
            // 
            this.cmdViewData.HelpText = "";
            this.cmdViewData.Image = global::GARRERIA.HRMUI.Properties.Resources.find_16;
            this.cmdViewData.Location = new System.Drawing.Point(532, 33);
            this.cmdViewData.Name = "cmdViewData";
            this.cmdViewData.Size = new System.Drawing.Size(85, 24);
            this.cmdViewData.TabIndex = 14;
            this.cmdViewData.Text = "Tìm kiếm";
            this.cmdViewData.ToolTip = "Tìm kiếm";
            this.cmdViewData.Click += new System.EventHandler(this.cmdViewData_Click);
            // 
            // txtTranfer_ID
            // 
            this.txtTranfer_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTranfer_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTranfer_ID.HelpText = "";
            this.txtTranfer_ID.LabelLength = 55;
            this.txtTranfer_ID.LabelText = "Mã tài sản";
            this.txtTranfer_ID.Location = new System.Drawing.Point(828, 5);
            this.txtTranfer_ID.Name = "txtTranfer_ID";
            this.txtTranfer_ID.Size = new System.Drawing.Size(392, 23);
            this.txtTranfer_ID.TabIndex = 18;
            this.txtTranfer_ID.Text = "Mã tài sản";
            // 
            // txtTranfer_Code
            // 
            this.txtTranfer_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTranfer_Code.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTranfer_Code.HelpText = "";
            this.txtTranfer_Code.LabelLength = 55;
            this.txtTranfer_Code.LabelText = "Mã phiếu";
            this.txtTranfer_Code.Location = new System.Drawing.Point(623, 5);
            this.txtTranfer_Code.Name = "txtTranfer_Code";
            this.txtTranfer_Code.Size = new System.Drawing.Size(199, 23);
            this.txtTranfer_Code.TabIndex = 19;
            this.txtTranfer_Code.Text = "Mã phiếu";
            // 
            // lblTest
            // 
            this.lblTest.AutoSize = true;
            this.lblTest.HelpText = "";
            this.lblTest.Location = new System.Drawing.Point(2355, 18);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(379, 30);
            this.lblTest.TabIndex = 20;
            this.lblTest.Text = "20200910.11.1";
            // 
            // FrmHr_Assets_Transfer_V3_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(3050, 1200);
            this.Name = "FrmHr_Assets_Transfer_V3_List";
            this.Text = "FrmHr_Assets_Transfer_V3_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
