/*
 * A Windows Forms list screen for employee salary advance records, built on FrmDataEditList with
 * an organization-unit tree beside a DevExpress grid. The constructor binds the tree, configures
 * grid and tree, applies the saved layout and loads data through one Dm_Employee_Salary_Advance
 * object, which LoadData creates once and reloads afterwards. Buttons in the top group open an
 * employee selection dialog whose rows are added and saved, open a connection dialog, push
 * selected employees to the external advance service, or push today's employee status. The button
 * handlers pass security failures to a message box and route other exceptions to the main
 * exception manager.
 */
using System;
using System.Data;

using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Common;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Security;
using DevExpress.XtraGrid.Views.Base;
using static GARRERIA.HRMUI.PR.FrmPR_EmployeeMission;

namespace GARRERIA.HRMUI.PR
{
    public class FrmDm_Employee_Salary_Advance_EditList : FrmDataEditList
    {
        #region 1. Khai báo:
        /// <summary>
        /// Typed alias of DataObject, set only when LoadData first creates the business object, so
        /// handlers can call the advance-specific methods without casting.
        /// </summary>
        private Dm_Employee_Salary_Advance _Object;
        public DataTable TblSelected;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton btnSelectPersonalTax;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdate;
        private GARRERIA.Base.Controls.GARRERIAButton btnWeway;
        private GARRERIA.Base.Controls.GARRERIAButton btnSetteSend;
        private string FileName = string.Empty;

        #endregion

        #region 2. Khởi tạo:
        /// <summary>
        /// Parameterless constructor that only builds the designer controls; it does no tree, grid
        /// or data setup.
        /// </summary>
        public FrmDm_Employee_Salary_Advance_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        ///    Khởi tạo
        /// </summary>
        /// <param name="ftsmain">GARRERIA.Base.Systems.GARRERIAMain</param>
        public FrmDm_Employee_Salary_Advance_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            FileName = string.Empty;
            InitializeComponent();

            // Tree nodes and grid rows are related through the organization unit id, with the
            // parent id field giving the hierarchy in both.
            this.RelTreeListIdField = Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT_ID;
            this.RelGridIdField = Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT_ID;
            this.ParentRelGridIdField = Dm_Organization_Unit.ParentOrgUnitIdField;

            this.ShowTextFooter = true;
            this.ShowContextMenu = true;
            this.ShowTreeList = true;

            // The tree is bound and the grid and tree are configured before any node is focused,
            // so focusing below acts on a populated tree.
            this.BindTreeList();
            this.ConfigGrid();
            this.ConfigTreeList();

            // An empty tree has no node to focus, so the focus step is skipped rather than
            // indexing Nodes[0].
            if (this.treeList.Nodes.Count > 0)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }

            // The saved layout is applied before data loads; LoadData then creates the business
            // object on the first pass.
            this.LoadLayout();

            this.LoadData();

            this.SetControls();

            // Brings the tree group and grid group in front of the other controls docked in the
            // form.
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();

            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Lets the user select several grid rows at once.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        ///    Nạp dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The first call builds the business object and keeps a typed reference in _Object;
            // each later call reloads that same object in place, so the grid keeps its bound
            // DataSet.
            if (this.DataObject == null)
            {
                this.DataObject = new Dm_Employee_Salary_Advance(this.GARRERIAMain, true);

                this._Object = (Dm_Employee_Salary_Advance)this.DataObject;
            }
            else
            {
                this._Object.LoadData();
            }
        }

        /// <summary>
        ///    Tạo treelist
        /// </summary>
        public override void BindTreeList()
        {
            // The tree reads the organization unit table from the same DataSet the grid uses,
            // keyed by unit id and parent unit id; the three text columns show id, parent id and
            // unit name.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT], Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT_ID, Dm_Organization_Unit.ParentOrgUnitIdField);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT_ID), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit.ParentOrgUnitIdField), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit._Table.ORG_UNIT_NAME), false);

            this.treeList.BindData();
        }

        /// <summary>
        ///    Tạo lưới
        /// </summary>
        public override void BindGrid()
        {
            //tao lưới
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // Employee and advance fields are shown as text; each column's metadata comes from the
            // business object's GetFieldInfo for that field name.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.EMPLOYEE_CODE), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.FULL_NAME), false, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.NOTE), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.INSURANCE_GROUP_NAME), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.PAYMENT_GROUP_NAME), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.HEALTH_FACILITY_CODE), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.DATE_RECEIVE), false, false);

            // Effective and end dates of the advance, shown as date columns.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.EFFECT_DATE), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.END_DATE), "", "");

            // Advance amount, business trip amount and total advance are shown as number columns.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.ADVANCE_MONEY), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.BUSINESS_TRIP_MONEY), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.TOTAL_MONEY_ADVANCE), 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.BANK_ACCOUNT_NUM), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.BANK_ACCOUNT_NUM_ADD), false, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.TAX_REG_CODE), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.RECORD_NUM), false, false);

            // Flags for receiving salary and company bank are shown as check boxes.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.IS_RECEIVE_SALARY));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.IS_COMPANY_BANK));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Employee._Table.MOBILE_NUMBER), false, false);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.IS_SEND_SMS));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.SMS_FEE), 0);

            // The carrier column shows NAME from the MOBILE_CARRIER_TYPE lookup table in the
            // DataSet and stores the MOBILE_CARRIER_TYPE value in the row.
            this.grid.SetComboMultiColumn(
                this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.MOBILE_CARRIER_TYPE),
                this.DataObject.DataSet.Tables[Dm_Employee_Salary_Advance._Table.MOBILE_CARRIER_TYPE],
                Dm_Employee_Salary_Advance._Table.NAME,
                Dm_Employee_Salary_Advance._Table.MOBILE_CARRIER_TYPE,
                ComboComType.NameOnly,
                false
                );

            // Organization unit id, name and parent id are also grid columns, carrying the tree
            // relation fields into each row.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit._Table.DM_ORGANIZATION_UNIT_ID), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit._Table.ORG_UNIT_NAME), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Organization_Unit.ParentOrgUnitIdField), false, false);

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Employee_Salary_Advance._Table.ORDER_APPROACH), 0);

            this.grid.BindData();

            // Cell styling is attached after BindData so it applies to the bound view.
            this.grid.ViewGrid.RowCellStyle += this.gridView_RowCellStyle;
        }

        /// <summary>
        /// Paints the IS_SEND_SMS cell AliceBlue when its value converts to a positive Int16; for
        /// example 1 is highlighted, while 0, null or DBNull keep the default color.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so they are left unstyled.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName == Dm_Employee_Salary_Advance._Table.IS_SEND_SMS)
                    {
                        object sendSms = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, Dm_Employee_Salary_Advance._Table.IS_SEND_SMS);
                        if (sendSms != null && sendSms != DBNull.Value && System.Convert.ToInt16(sendSms) > 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.AliceBlue;
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                // The handler runs for every painted cell, so a conversion error is reported
                // through the exception manager instead of escaping the paint event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the base layout loading first and then sets NOTE to read-only, so a stored layout
        /// cannot make that column editable again.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.grid.ViewGrid).Columns[Dm_Employee_Salary_Advance._Table.NOTE].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        ///    Lookup
        /// </summary>
        /// <param name="sendgrid">GARRERIA.Base.Controls.GARRERIADataGrid</param>
        /// <param name="textbox">DevExpress.XtraEditors.TextEdit</param>
        /// <param name="nrow">Số dòng</param>
        /// <param name="ncol">Cột</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // Only the FULL_NAME column opens a lookup; the field name is upper-cased before
                // comparison, and the lookup returns the employee user code and maps NOTE back to
                // NOTE on the grid row.
                if (ncol.FieldName.ToUpper() == Dm_Employee._Table.FULL_NAME)
                {
                    this.ProcessLookupColumn(
                        sendgrid, textbox, ZoomFrmPR_EmployeeByDate.FieldValue.UserCode, string.Empty, nrow, ncol,
                        new string[] { Dm_Employee_Salary_Advance._Table.NOTE },
                        new string[] { Dm_Employee_Salary_Advance._Table.NOTE }
                        );
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Dictionary list forms are resolved by the shared type lookup, while edit-detail
            // forms below come from the HRM-specific lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region 3. Xử lý controls:
        /// <summary>
        /// Checks execute permission first; on a security exception it shows the message and
        /// returns, so the connection dialog opens only for permitted users.
        /// </summary>
        private void btnSelectPersonalTax_Click(object sender, EventArgs e)
        {
            try
            {
                //Kiểm tra quyền
                GARRERIAMain.SecurityManager.CheckSecurityNew(MIRORIAFunctionCollection.EXECU_PR_ADVANCE_REGISTER_WEWAY, DataAction.ExecuteAction);
            }
            catch (GARRERIAException exSecurity)
            {
                GARRERIAMessageBox.ShowErrorMessage(exSecurity.Message);
                return;
            }
            try
            {
                FrmConnectWeway fConnect = new FrmConnectWeway(this.GARRERIAMain);
                fConnect.ShowDialog();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs on the Click of the button labelled for receiving employees; the selection dialog
        /// starts with today as both dates and is owned by the main form.
        /// </summary>
        private void btnKetXuat_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectEmployeeTax frm = new FrmSelectEmployeeTax(this.GARRERIAMain, System.DateTime.Today, System.DateTime.Today, "", false, "", "", "");
                frm.Owner = GARRERIASystem.ActiveMain.FrmMainBase;

                if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK the chosen rows are added to the business object and saved with
                    // UpdateRecord before LoadData reloads it from the data source.
                    DataTable tbl = frm.TblResult;
                    this._Object.AddRowBySelected(tbl);
                    this.UpdateRecord();
                    this.LoadData();
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDm_Employee_Salary_Advance_PR_EditDetail frm = new FrmDm_Employee_Salary_Advance_PR_EditDetail(this.GARRERIAMain, null, false, true, null, Dm_Employee._Table.EMPLOYEE_CODE, false);
                frm.ShowDialog(this);
                this._Object.LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnSetteSend_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs both the permission check and at least one selected employee before calling
        /// RegEmployeeToWeway(false).
        /// </summary>
        private void btnWeway_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.EXECU_PR_ADVANCE_UPDATEINFO_WEWAY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, "");
            }
            catch (GARRERIAException exSecurity)
            {
                GARRERIAMessageBox.ShowErrorMessage(exSecurity.Message);
                return;
            }
            try
            {
                if (this._Object.GetNumEmployeeSelected() > 0)
                {
                    int rs = this._Object.RegEmployeeToWeway(false);
                    // A result of 0 means success; the two ErrorAdvanceNum codes report a missing
                    // employee account or missing company connection data, and any other value
                    // shows a general connection error.
                    if (rs == 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("MESS_ITEM_UPDATED_SUCCESS"));
                    }
                    else if (rs == ErrorAdvanceNum.No_APIWeway)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Nhân viên chưa có thông tin tài khoản kết nối đến phần mềm Weway."));
                    }
                    else if (rs == ErrorAdvanceNum.No_CompanyCode)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Doanh nghiệp chưa có thông tin kết nối đến Weway."));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Có lỗi xảy ra, yêu cầu kiểm tra kết nối đến hệ thống Weway."));
                    }
                }
                else
                {
                    // Shown when GetNumEmployeeSelected returns zero, so the external call is not
                    // made.
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("Hãy chọn nhân viên trước khi thực hiện yêu cầu"));
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs on the Click of btnSetteSend and sends employee status for a range that starts and
        /// ends today.
        /// </summary>
        private void btnTimeKeeping_Click(object sender, EventArgs e)
        {
            try
            {
                int rs = Dm_Employee_Salary_Advance.UpdateEmployeeStatusToWeway(GARRERIAMain, DateTime.Today, DateTime.Today);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Code do designer tạo

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer container components are disposed only on explicit disposal, then the base
            // form releases its own resources.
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
        /// Creates the four top-group buttons and places them in groupTop; images come from the
        /// form's resources, the button labelled for receiving employees runs btnKetXuat_Click, and
        /// btnSetteSend runs btnTimeKeeping_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Employee_Salary_Advance_EditList));
            this.btnUpdate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSelectPersonalTax = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnWeway = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnSetteSend = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(6, 168);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(6);
            this.groupGrid.Size = new System.Drawing.Size(1002, 559);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupBox.Size = new System.Drawing.Size(360, 674);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.split.Size = new System.Drawing.Size(10, 734);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnSetteSend);
            this.groupTop.Controls.Add(this.btnWeway);
            this.groupTop.Controls.Add(this.btnSelectPersonalTax);
            this.groupTop.Controls.Add(this.btnUpdate);
            this.groupTop.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.groupTop.Size = new System.Drawing.Size(1040, 142);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Appearance.Options.UseTextOptions = true;
            this.btnUpdate.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(178, 2);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(168, 30);
            this.btnUpdate.TabIndex = 17;
            this.btnUpdate.Text = "Nhận nhân viên";
            this.btnUpdate.Click += new System.EventHandler(this.btnKetXuat_Click);
            // 
            // btnSelectPersonalTax
            // 
            this.btnSelectPersonalTax.Appearance.Options.UseTextOptions = true;
            this.btnSelectPersonalTax.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnSelectPersonalTax.HelpText = "";
            this.btnSelectPersonalTax.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectPersonalTax.Image")));
            this.btnSelectPersonalTax.Location = new System.Drawing.Point(6, 36);
            this.btnSelectPersonalTax.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnSelectPersonalTax.Name = "btnSelectPersonalTax";
            this.btnSelectPersonalTax.Size = new System.Drawing.Size(168, 30);
            this.btnSelectPersonalTax.TabIndex = 20;
            this.btnSelectPersonalTax.Text = "Đăng ký weway";
            this.btnSelectPersonalTax.Click += new System.EventHandler(this.btnSelectPersonalTax_Click);
            // 
            // btnWeway
            // 
            this.btnWeway.Appearance.Options.UseTextOptions = true;
            this.btnWeway.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnWeway.HelpText = "";
            this.btnWeway.Image = ((System.Drawing.Image)(resources.GetObject("btnWeway.Image")));
            this.btnWeway.Location = new System.Drawing.Point(182, 36);
            this.btnWeway.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnWeway.Name = "btnWeway";
            this.btnWeway.Size = new System.Drawing.Size(164, 30);
            this.btnWeway.TabIndex = 21;
            this.btnWeway.Text = "Cập nhật thông tin";
            this.btnWeway.Click += new System.EventHandler(this.btnWeway_Click);
            // 
            // btnSetteSend
            // 
            this.btnSetteSend.Appearance.Options.UseTextOptions = true;
            this.btnSetteSend.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.None;
            this.btnSetteSend.HelpText = "";
            this.btnSetteSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSetteSend.Image")));
            this.btnSetteSend.Location = new System.Drawing.Point(6, 2);
            this.btnSetteSend.Margin = new System.Windows.Forms.Padding(6);
            this.btnSetteSend.Name = "btnSetteSend";
            this.btnSetteSend.Size = new System.Drawing.Size(168, 30);
            this.btnSetteSend.TabIndex = 16;
            this.btnSetteSend.Text = "Cập nhật trạng thái";
            this.btnSetteSend.Click += new System.EventHandler(this.btnTimeKeeping_Click);
            // 
            // FrmDm_Employee_Salary_Advance_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 734);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FrmDm_Employee_Salary_Advance_EditList";
            this.Text = "FrmDm_Employee_Salary_Advance_EditList";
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
