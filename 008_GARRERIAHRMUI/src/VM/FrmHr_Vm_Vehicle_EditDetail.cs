/*
 * Edits one vehicle record held by an employee. It binds the record's columns to the form's
 * controls, converts the allowance and disallowance detail columns between their stored form and
 * their on-screen form, and lets the disallowance list be picked in a separate dialog. The full
 * constructor sets the mode and id, then binds and configures the controls, then either starts a
 * new record or loads the row by id. The employee lookup pushes its changes into the bound row.
 * UpdateRecord converts both check-list values back before the base save.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.VM;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareBusiness.Systems;
using System;
using System.Data;
using System.Windows.Forms;


namespace GARRERIA.HRMUI.VM
{
    public partial class FrmHr_Vm_Vehicle_EditDetail : FrmDataEditDetail
    {

        #region Constructors

        /// <summary>
        /// Runs only InitializeComponent after the base constructor, with none of the layout,
        /// binding or loading steps of the other constructor.
        /// </summary>
        public FrmHr_Vm_Vehicle_EditDetail()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Form chi tiết dữ liệu , dùng cho form tham số và dialog
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="frm">FrmDataList: dùng khi gọi form dialog</param>
        /// <param name="isnew">Nhập mới/hiệu chỉnh</param>
        /// <param name="SaveandClose">True: Thêm form dialog Save and Close 
        ///                            False: Thêm form dialog Save  and New.</param>
        /// <param name="id"></param>
        public FrmHr_Vm_Vehicle_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are assigned before any layout or binding call,
            // because LoadLayout branches on FlagNew and the load below reads IdValue.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            InitializeComponent();
            // Controls are bound and configured before a record is created or loaded, so
            // SetControls can use the DataObject's DataSet and the bound controls display the row
            // once it exists.
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            if (this.FlagNew)
                NewRecord();
            else
            {
                // Load data
                this.DataObject.LoadDataByID(this.IdValue);

                // Đổi chấm thành phẩy
                string strAllowance = this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.AllowanceDetail].ToString();
                // Replaces every CodeValue.DotPoint with CodeValue.Comma and adds a
                // CodeValue.Comma at each end. For example, a stored A DotPoint B becomes Comma A
                // Comma B Comma. UpdateRecord reverses this when saving.
                strAllowance = CodeValue.Comma + strAllowance.Replace(CodeValue.DotPoint, CodeValue.Comma) + CodeValue.Comma;

                string strDisallowance = this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.DisallowanceDetail].ToString();
                strDisallowance = CodeValue.Comma + strDisallowance.Replace(CodeValue.DotPoint, CodeValue.Comma) + CodeValue.Comma;

                this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.AllowanceDetail] = strAllowance;
                this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.DisallowanceDetail] = strDisallowance;

                // AcceptChanges marks the rewritten row as unchanged, so the format conversion is
                // not counted as a user edit.
                this.DataObject.DataTable.AcceptChanges();
            }
        }

        #endregion

        #region Standard Methods

        #region Form & Data & Binding
        public override void BinControls()
        {
            // Every binding uses the path TableName + DotPoint + column on the same DataSet. All
            // the controls therefore share the one binding manager that the lookup handlers reach
            // through BindingContext[DataSet, TableName].
            this.txt_StampNo.Textbox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.VehicleName);

            this.txtStampNo2.Textbox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.VinNo);

            // Số xe
            this.txt_PlateNo.Textbox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.PlateNo);

            this.num_Percent.NumericTextBox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.VehiclePercent);

            this.txt_Note.Memo.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.Note);

            this.txtID.txtID.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.EmployeeID);

            this.txt_VatRate.Textbox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.VatRate);

            this.cbo_VehicleAllowance.PopupEdit.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.IsForEmployee);

            this.cbo_Disallowance.PopupEdit.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.Allowance);

            this.txt_Memo.Memo.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.Remark);

            this.chk_IsReturnAll.CheckBox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.IsReturnAll);

            this.chk_IsDisplay.CheckBox.DataBindings.Add(Binding.EmptyProperty, this.DataObject.DataSet, this.DataObject.TableName + DetailDatabase.DotPoint + DetailData.IsDisplay);
        }

        /// <summary>
        /// Creates the Hr_Vm_Vehicle data object in the current IsNew mode. Every binding, lookup
        /// and save in this form reads its DataSet, TableName and DataTable.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new Hr_Vm_Vehicle(this.GARRERIAMain,IsNew);
        }

        /// <summary>
        /// Configures the employee lookup and both check lists against the DataObject's DataSet, so
        /// it must run after the data object exists. It also makes the employee field the focus
        /// control.
        /// </summary>
        public override void SetControls()
        {
            this.txtID.SetCase(ConfigLanguage.IsUpperTextId);
            this.txtID.Set(GARRERIAMain, this.DataObject.DataSet, HR_ListTables.Name.DViewLookup06, ListType.GRID, HR_ListTableColumns.Value.DisplayColumnID03, ConfigLanguage.DisplayTextName);
            this.FocusControl = this.txtID;

            this.cbo_VehicleAllowance.Set(GARRERIAMain, this.DataObject.DataSet, HR_ListTableVarChar.Name.VehicleAllowance,
                HR_ListTableColumns.Value.ValueColumn, HR_ListTableColumns.Value.DisplayNameColumn);

            this.cbo_Disallowance.Set(GARRERIAMain, this.DataObject.DataSet,  HR_ListTableVarChar.Name.VehicleDisallowance, 
                HR_ListTableColumns.Value.ValueColumn, HR_ListTableColumns.Value.DisplayNameColumn); 
        }

        // kiểm tra khi rời khỏi control có thay đổi hay không

        void txtVehicle_Leave(object sender, EventArgs e)
        {
            // ProcessMa resolves the typed employee code. Only when it reports a change is the
            // pending edit ended, which writes the control's value into the current DataRow.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex)
            {
                // GARRERIAException is caught before the general case, and both are passed to the
                // main form's exception manager instead of propagating out of the event.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Handles the Lookup event of the employee field. It mirrors the Leave handler but runs
        /// ProcessLookup, then commits the bound row only if the value changed.
        /// </summary>
        void txtVehicle_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads FlagNew, so FlagNew must already be set when this runs. Save-and-new is hidden in
        /// both modes, and in edit mode the vehicle-name text box bound to VehicleName is also
        /// disabled.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.FlagNew)
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                txt_StampNo.Enabled = false;
            }
        }

        /// <summary>
        /// Refreshes the employee field after the base refresh, so its display follows the current
        /// data.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            this.txtID.UpdateInfo();
        }

        #endregion
        #region Event & Report & Other Methods
        /// <summary>
        /// Resolves form types for a table name: list forms through the shared dictionary helper
        /// and edit forms through the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }


        // Set data khi lưu
        public override void UpdateRecord()
        {
            // Converts the two check-list values only when the table holds exactly one row.
            // Otherwise the columns are saved as they are.
            if(this.DataObject.DataTable.Rows.Count == IntegerValue.One) {
                // Đổi phay thanh chấm
                string vehicleallow = this.cbo_VehicleAllowance.PopupEdit.EditValue.ToString();
                // Values shorter than IntegerValue.Fifteen become empty. Longer ones lose
                // IntegerValue.Eight characters at the front and IntegerValue.Seven at the end,
                // then have commas turned back into DotPoint. With 15, 8 and 7, a 20-character
                // value keeps characters 8 to 12, and a 15-character value keeps nothing.
                if(vehicleallow.Length >= IntegerValue.Fifteen) {
                    vehicleallow = vehicleallow.Substring(IntegerValue.Eight, vehicleallow.Length - IntegerValue.Eight);
                    vehicleallow = vehicleallow.Substring(IntegerValue.Zero, vehicleallow.Length - IntegerValue.Seven);
                    vehicleallow = vehicleallow.Replace(CodeValue.Comma, CodeValue.DotPoint);
                } else {
                    vehicleallow = string.Empty;
                }

                // The disallowance list goes through the same trimming and separator conversion as
                // the vehicle allowance above.
                string vehicledis = this.cbo_Disallowance.PopupEdit.EditValue.ToString();
                if (vehicledis.Length >= IntegerValue.Fifteen)
                {
                    vehicledis = vehicledis.Substring(IntegerValue.Eight, vehicledis.Length - IntegerValue.Eight);
                    vehicledis = vehicledis.Substring(IntegerValue.Zero, vehicledis.Length - IntegerValue.Seven);
                    vehicledis = vehicledis.Replace(CodeValue.Comma, CodeValue.DotPoint);
                }
                else
                {
                    vehicledis = string.Empty;
                }

                this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.AllowanceDetail] = vehicleallow;
                this.DataObject.DataTable.Rows[IntegerValue.Zero][DetailData.DisallowanceDetail] = vehicledis;
            }

            // The base save runs last, so it stores the converted detail strings.
            base.UpdateRecord();
        }

        #endregion
        #endregion

        #region [list box]

        /// <summary>
        /// Wired to the "..." button next to the disallowance list. It trims the editor's value the
        /// same way UpdateRecord does, but turns commas into CodeValue.CommaString before passing
        /// it to the dialog as the current selection.
        /// </summary>
        void cbo_Disallowance_PopupEditClick(object sender, EventArgs e)
        {
            string departmentmail = cbo_Disallowance.PopupEdit.EditValue.ToString();

            if (departmentmail.Length >= IntegerValue.Fifteen )
            {
                departmentmail = departmentmail.Substring(IntegerValue.Eight, departmentmail.Length - IntegerValue.Eight);
                departmentmail = departmentmail.Substring(IntegerValue.Zero, departmentmail.Length - IntegerValue.Seven);
                departmentmail = departmentmail.Replace(CodeValue.Comma, CodeValue.CommaString);
            }
            else
            {
                departmentmail = string.Empty;
            }

            // The dialog receives the current selection and returns its rows in tblEmployee.
            FrmList_Employee_Group_Mail frmlist = new FrmList_Employee_Group_Mail(GARRERIAMain, departmentmail);

            // The list is rebuilt only when the dialog result, cast to int, equals
            // IntegerValue.Yes.
            if ((int)frmlist.ShowDialog() == IntegerValue.Yes)
            {
                departmentmail = string.Empty;

                // If tblEmployee is null, the editor keeps its old value even though the local
                // string was cleared.
                if (frmlist.tblEmployee != null)
                {
                    //add vào ô text
                    foreach (DataRow dr in frmlist.tblEmployee.Rows)
                    {
                        // Deleted rows are skipped, and of the rest only rows whose IsForEmployee
                        // equals one are added.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dr[DetailData.IsForEmployee]) == IntegerValue.One)
                            {
                                // Each selected Subtraction value is trimmed and wrapped in commas
                                // on both sides. Two picks A and B give Comma A Comma Comma B
                                // Comma, which is the wrapped form the constructor also produces.
                                if (string.IsNullOrEmpty(departmentmail))
                                    departmentmail = CodeValue.Comma + dr[DetailData.Subtraction].ToString().Trim() + CodeValue.Comma;
                                else
                                    departmentmail = departmentmail + CodeValue.Comma + dr[DetailData.Subtraction].ToString().Trim() + CodeValue.Comma;
                            }
                        }
                    }
                    // The new value goes straight into the editor. It reaches the detail column
                    // only when UpdateRecord runs.
                    cbo_Disallowance.PopupEdit.EditValue = departmentmail;
                }
            }
        }

        #endregion

    }
}
