/*
 * Edits one vehicle registration record, kept in an Hr_Vm_Register data object whose DataSet holds
 * the row that every editor is bound to. The main constructor builds the layout, binds the
 * controls and sets up the lookups. It then either seeds a new row or loads one by id, and finally
 * locks the fields when the current user is not the owner. Saving in UpdateRecord depends on the
 * row's status. A waiting record is saved plainly, and a cancelled one is saved and optionally
 * mailed. For any other status the overlapping registrations are looked up and, once the user
 * confirms, cancelled and mailed as well. SaveRow turns a report into an HTML mail body, and the
 * event handlers copy dates between fields and fill fields from picker dialogs.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.VM;
using GARRERIA.HRMUI.PR;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.VM
{
	/// <summary>
	/// Summary description for FrmHr_Vm_Register_EditDetail.
	/// </summary>
	public class FrmHr_Vm_Register_EditDetail : FrmDataEditDetail
	{
		#region Class member declarations
		private System.ComponentModel.IContainer components;
		private GARRERIACheckCom chkInternal;
		private GARRERIANameIDCom cboRegister_Department;
		private GARRERIATextCom txtTitle;
		private GARRERIATextCom txtEmployeeID;
		private GARRERIAMemoCom mmoBussiness;
		private GARRERIAGroupBox gboMain;
		private GARRERIADateCom dtBack;
		private GARRERIADateCom dtGo;
		private GARRERIADateCom dtRegister;
		private GARRERIANameIDCom txtRegisterEmployeeID;
		private GARRERIANameIDCom txtChargeDriverId;
		private GARRERIAButton btnChoSe;
		private GARRERIATextCom txtPlate;
		private GARRERIAGroupBox gboActionInfor;
		private GARRERIAComboCom RegisterStatus;
		private GARRERIACheckCom chkForming;
		private GARRERIAMemoCom mmoComment;
		private GARRERIAMemoCom mmoReject;
		private GARRERIAMemoCom mmoFeedback;
		private GARRERIANameIDCom txtFeedbackEmployeeID;
		private GARRERIATextCom txtFeedbackDate;
		private GARRERIADateCom dtFeedbackTime;
		private GARRERIADateCom dtFeedbackDate;
		private GARRERIAComboCom RegisterCarType;
		private GARRERIANameIDCom txtFeedbackDriverId;
		private GARRERIANameIDCom txtCustomerId;
		private GARRERIAButton btnChoose;
		private GARRERIAMemoCom mmoCustomer;
		private GARRERIANumericCom nudNumberCustomer;
		private GARRERIAButton btnChoose1;
		private GARRERIAMemoCom mmoNote;
		private GARRERIATextCom txtRegisterTel;
		#endregion

		/// <summary>
		/// The same instance as DataObject, typed as Hr_Vm_Register; LoadData sets it, and
		/// UpdateRecord and SaveRow use it.
		/// </summary>
		Hr_Vm_Register objBase;
		/// <summary>
		/// Holds the registrations that overlap the current one, as returned by
		/// Update_Vm_Register_Wait; null means nothing overlaps.
		/// </summary>
		Hr_Vm_Register objupdate;
		/// <summary>
		/// The parent list form, reloaded after overlapping rows are saved; the constructor's cast
		/// throws if the caller passes any other list type.
		/// </summary>
		FrmHr_Vm_Register_List frm_list;

		/// <summary>
		/// Builds only the controls, with no data binding or record loading.
		/// </summary>
		public FrmHr_Vm_Register_EditDetail()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
     
		public FrmHr_Vm_Register_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
            // FlagNew is assigned before any setup call because LoadLayout, CheckStatusEnable and
            // UpdateInfo all branch on it.
            FlagNew = isnew;
            FrmParent = (GARRERIAForm)frm;
			IdValue = id;
            frm_list = (FrmHr_Vm_Register_List)frm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Binding needs the controls from InitializeComponent, and the seeding or loading
			// below needs the bindings, so these calls must stay in this order.
			LoadLayout();
			this.LayoutItems();
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
				// A new record starts with APPROVAL status and the current user's employee id as
				// registrant, written straight into row 0.
				DataObject.DataTable.Rows[0][Hr_Vm_Register.REGISTER_STATUS] = Hr_Vm_Register_Status.APPROVAL;
				DataObject.DataTable.Rows[0][Hr_Vm_Register.REGISTERER_ID] = GARRERIAMain.UserInfo.EmployeeId;
			}
			else  DataObject.LoadDataByID(IdValue);
			// Runs last because, for an existing record, it reads the loaded row.
			CheckStatusEnable();
		}

		/// <summary>
		/// Each editor's EditValue is bound to a "Table.Column" path in DataObject.DataSet, so
		/// typing goes straight into the current row.
		/// </summary>
		public override void BinControls()
		{
			txtRegisterEmployeeID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.EMPLOYEE_ID);
			dtRegister.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.REGISTER_DATE);
			dtGo.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.START_DATE);
			dtBack.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.END_DATE);
			dtFeedbackDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.RECEIVER_DATE);
			dtFeedbackTime.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.RECEIVER_TIME);
			txtChargeDriverId.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.DRIVER_ID);
			cboRegister_Department.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.DEPARTMENT_ID);
			txtEmployeeID.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.EMPLOYEE_NAME);
			txtPlate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.VEHICLE_PLATE);
			mmoBussiness.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.BUSINESS_HOURS);
			txtTitle.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.POSITION);
			mmoReject.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.REJECT_REASON);
			mmoComment.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.NOTES);
			RegisterStatus.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.REGISTER_STATUS);
			mmoFeedback.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.RECEIVER_NOTE);
			txtFeedbackEmployeeID.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.RECEIVER_ID);
			txtFeedbackDate.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.RECEIVER_DATE1);
			// The looked-up string is appended to the table name with no "." added here, so it
			// must carry its own separator.
			chkForming.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + StringTable.Get(7871));
			chkInternal.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.IS_INTERNAL);
			RegisterCarType.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.VEHICLE_TYPE);
			txtFeedbackDriverId.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.DRIVER_AUTHORIZE);
			mmoCustomer.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.CUSTOMER);
			txtCustomerId.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.JOB_IDS);
			nudNumberCustomer.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.NUMBER_CUSTOMER);
			mmoNote.Memo.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.STATUS_NOTE);
			txtRegisterTel.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + "." + Hr_Vm_Register.REGISTERER_PHONE);
		}

		/// <summary>
		/// UpdateRecord relies on objBase and DataObject being this one instance.
		/// </summary>
		public override void LoadData()
		{
			DataObject = new Hr_Vm_Register(this.GARRERIAMain, true);
            objBase = (Hr_Vm_Register)DataObject;
		}

		/// <summary>
		/// Lookup controls get the shared DataSet and grid list type; txtChargeDriverId takes its
		/// table name from the string table. Every date editor uses the application's input date
		/// format as both edit mask and display format, and shows a clear button.
		/// </summary>
		public override void SetControls()
		{
			txtRegisterEmployeeID.Set(this.GARRERIAMain, DataObject.DataSet, Hr_Vm_Register.TABLE_NAME, ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			txtCustomerId.Set(this.GARRERIAMain, DataObject.DataSet, Hr_Vm_Register.TABLE_NAME, ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			txtFeedbackDriverId.Set(this.GARRERIAMain, DataObject.DataSet, Hr_Vm_Register.TABLE_NAME, ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			txtFeedbackEmployeeID.Set(this.GARRERIAMain, DataObject.DataSet, Hr_Vm_Register.TABLE_NAME, ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			cboRegister_Department.Set(this.GARRERIAMain, DataObject.DataSet, Hr_Vm_Register.TABLE_NAME, ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			txtChargeDriverId.Set(this.GARRERIAMain, DataObject.DataSet, StringTable.Get(8124), ListType.GRID, Hr_Vm_Register.EMPLOYEE_ID, true);
			FocusControl = txtRegisterEmployeeID;
			dtRegister.DateTime.Properties.Mask.EditMask = GARRERIAMain.InputDateFormat;
			dtRegister.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtRegister.DateTime.Properties.ShowClear = true;
			dtGo.DateTime.Properties.Mask.EditMask = GARRERIAMain.InputDateFormat;
			dtGo.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtGo.DateTime.Properties.ShowClear = true;
			dtFeedbackDate.DateTime.Properties.Mask.EditMask = GARRERIAMain.InputDateFormat;
			dtFeedbackDate.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtFeedbackDate.DateTime.Properties.ShowClear = true;
			dtFeedbackTime.DateTime.Properties.Mask.EditMask = GARRERIAMain.InputDateFormat;
			dtFeedbackTime.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtFeedbackTime.DateTime.Properties.ShowClear = true;
			dtBack.DateTime.Properties.Mask.EditMask = GARRERIAMain.InputDateFormat;
			dtBack.DateTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			dtBack.DateTime.Properties.ShowClear = true;
			// The status combo is filled from the status list, and the vehicle type combo from the
			// VEHICLE_TYPE and VEHICLE_TYPE_NAME columns, showing names only.
			RegisterStatus.Set(Hr_Vm_Register_Status.Get_Hr_Vm_Register_Status(this.GARRERIAMain));
			RegisterCarType.Set(this.GARRERIAMain, Hr_Vm_Register.TABLE_NAME, DataObject.DataSet, Hr_Vm_Register.VEHICLE_TYPE, Hr_Vm_Register.VEHICLE_TYPE_NAME, ComboComType.NameOnly, true);
		}

		/// <summary>
		/// Shared Leave handler: ProcessMa resolves the typed code. If the value changed,
		/// EndCurrentEdit commits the pending binding edit so later reads of DataTable see it.
		/// Errors go to the exception manager instead of escaping the UI event.
		/// </summary>
		void txtNameID_Leave(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessMa();

				if (((GARRERIANameIDCom)sender).IsChanged) BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
			}
			catch (GARRERIAException fex) { GARRERIAMain.ExceptionManager.ProcessException(fex);}
			catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
		}
		/// <summary>
		/// Same as the Leave handler, but for the lookup button path.
		/// </summary>
		void txtNameID_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				((GARRERIANameIDCom)sender).ProcessLookup();

				if (((GARRERIANameIDCom)sender).IsChanged) BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
			}
			catch (GARRERIAException fex) { GARRERIAMain.ExceptionManager.ProcessException(fex);}
			catch (Exception ex) { GARRERIAMain.ExceptionManager.ProcessException(ex);}
		}

		/// <summary>
		/// The Save-and-New button is shown only for new records, and Print is always shown. The
		/// three lookup fields disabled here are filled by code, from btnChoSe and
		/// RegisterStatus_Validated, not by typing.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// Set visibility
			if (FlagNew)
			{
				toolbar.SaveNewVisible = BarItemVisibility.Always;
			}
			else
			{
				toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
			this.dtBack.Enabled = true;
			this.txtFeedbackEmployeeID.Enabled = false;
			this.txtChargeDriverId.Enabled = false;
			this.cboRegister_Department.Enabled = false;
			this.toolbar.PrintVisible = BarItemVisibility.Always;
		}

		/// <summary>
		/// For an existing record, compares the value at a row and column taken from the constant
		/// tables with the current UserID. If they differ, each listed control's Enabled is set
		/// from its own constant, where nonzero means enabled. New records and matching users keep
		/// the layout state.
		/// </summary>
		private void CheckStatusEnable()
		{
			if (!FlagNew)
			{
				if (DataObject.DataTable.Rows[IntConstants.Get(3408)][StringTable.Get(4591)].ToString() != GARRERIAMain.UserInfo.UserID)
				{
					this.gboMain.Enabled = IntConstants.Get(3412) != 0;
					this.txtRegisterEmployeeID.Enabled = IntConstants.Get(3416) != 0;
					this.dtRegister.Enabled = IntConstants.Get(3420) != 0;
					this.dtGo.Enabled = IntConstants.Get(3424) != 0;
					this.btnChoSe.Enabled = IntConstants.Get(3428) != 0;
					this.txtTitle.Enabled = IntConstants.Get(3432) != 0;
					this.dtBack.Enabled = IntConstants.Get(3436) != 0;
					this.RegisterCarType.Enabled = IntConstants.Get(3440) != 0;
					this.nudNumberCustomer.Enabled = IntConstants.Get(3444) != 0;
					this.txtFeedbackDriverId.Enabled = IntConstants.Get(3448) != 0;
					this.mmoCustomer.Enabled = IntConstants.Get(3452) != 0;
					this.btnChoose.Enabled = IntConstants.Get(3456) != 0;
					this.txtCustomerId.Enabled = IntConstants.Get(3460) != 0;
					this.mmoNote.Enabled = IntConstants.Get(3464) != 0;
					this.btnChoose1.Enabled = IntConstants.Get(3468) != 0;
					this.txtEmployeeID.Enabled = IntConstants.Get(3472) != 0;
					this.txtPlate.Enabled = IntConstants.Get(3476) != 0;
					this.mmoBussiness.Enabled = IntConstants.Get(3480) != 0;
				}
			}
		}

		/// <summary>
		/// After the base refresh, re-reads display names: new records refresh only the feedback
		/// employee, while existing records refresh all four lookup fields.
		/// </summary>
		public override void UpdateInfo()
		{
			base.UpdateInfo();
			if (FlagNew)
			{
				this.txtFeedbackEmployeeID.UpdateInfo();
			}
			else
			{
				this.txtFeedbackEmployeeID.UpdateInfo();
				this.cboRegister_Department.UpdateInfo();
				this.txtRegisterEmployeeID.UpdateInfo();
				this.txtChargeDriverId.UpdateInfo();
			}
		}

		public override void UpdateRecord()
		{
			try
			{
				// Read before any branch, because the branches clear the checkbox ahead of saving.
				bool sendFeedbackMail = chkForming.CheckBox.Checked;
				// Only a single-row table is handled; for any other row count nothing is saved and
				// no message is shown.
				if (objBase.DataTable.Rows.Count == 1)
				{
					// A waiting record is saved as is, with no overlap check and no mail.
					if (objBase.DataTable.Rows[0][Hr_Vm_Register.REGISTER_STATUS].ToString() == Hr_Vm_Register_Status.WAIT)
					{
						base.UpdateRecord();
						return;
					}
					else if (objBase.DataTable.Rows[0][Hr_Vm_Register.REGISTER_STATUS].ToString() == Hr_Vm_Register_Status.CANCEL)
					{
						// The checkbox is cleared before saving, so the stored value is always
						// false and the mail choice is applied only through sendFeedbackMail.
						chkForming.CheckBox.Checked = false;
						base.UpdateRecord();
						if (sendFeedbackMail == true) SaveRow(objBase.DataTable.Rows[0], objBase);
						return;
					}

					// Looks for registrations of the same employee overlapping START_DATE to
					// END_DATE. A DBNull date makes Convert.ToDateTime throw; the catch below
					// shows that error and nothing is saved.
					objupdate = objBase.Update_Vm_Register_Wait(objBase.DataTable.Rows[0]["Id"].ToString(),
						objBase.DataTable.Rows[0][Hr_Vm_Register.EMPLOYEE_ID].ToString(),
						Convert.ToDateTime(objBase.DataTable.Rows[0][Hr_Vm_Register.START_DATE]),
						Convert.ToDateTime(objBase.DataTable.Rows[0][Hr_Vm_Register.END_DATE]));
					// No overlap: save, then mail only if the checkbox was ticked on entry.
					if (objupdate == null)
					{
						chkForming.CheckBox.Checked = false;
						base.UpdateRecord();
						if (sendFeedbackMail == true) SaveRow(objBase.DataTable.Rows[0], objBase);
					}
					else
					{
						// Each overlapping row is set to CANCEL, stamped with the current user and
						// given a reject reason naming the chosen driver's id and name. One
						// message line per row lists the name and period. A null driver id makes
						// ToString throw, which ends in the error message.
						string strMsg = MessageCode.MSG00153;
						foreach (DataRow item in objupdate.DataTable.Rows)
						{
							item[Hr_Vm_Register.REGISTER_STATUS] = Hr_Vm_Register_Status.CANCEL;
							item[Hr_Vm_Register.REGISTERER_ID] = GARRERIAMain.UserInfo.EmployeeId;
							item["HDRD_Reject_Reason"] = string.Concat(new string[] { HRMLanguage.STR_recordfoundinthetime,
																										this.txtChargeDriverId.txtID.EditValue.ToString(),
																										HRMLanguage.STR_lastname,
																										txtChargeDriverId.txtName.Text,
																										HRMLanguage.STR_Leadedtobeupdatedwith });
							item.EndEdit();
							strMsg = string.Concat(new string[] { strMsg, Environment.NewLine,
																						item["First_Name"].ToString(),
																						HRMLanguage.STR_lastname,
																						item[StringTable.Get(1110)].ToString(),
																						HRMLanguage.STR_leadfrom, 
																						item[Hr_Vm_Register.START_DATE].ToString(),
																						HRMLanguage.STR_lastname,                                    
																						item[Hr_Vm_Register.END_DATE].ToString() });
						}
						// On Yes, the current record is saved and mailed first, then the
						// overlapping rows are persisted, the list reloaded and each cancelled row
						// mailed. On No, the edits to those rows stay in memory only.
						if (GARRERIAMessageBox.ShowYesNoMessage(strMsg) == DialogResult.Yes)
						{
							chkForming.CheckBox.Checked = false;
							base.UpdateRecord();
							if (sendFeedbackMail == true) SaveRow(objBase.DataTable.Rows[0], objBase);
							
							objupdate.UpdateData();
							frm_list.LoadData();
							foreach (DataRow row in objupdate.DataTable.Rows)
							{
								SaveRow(row, objupdate);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Steps that already succeeded, such as a base save, are not undone when a later
				// step fails.
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}

		/// <summary>
		/// Builds the registration report over objPl's whole table, keyed by the id of its first
		/// row whatever row is passed. It exports the report to HTML, stores it in htmlbody, and
		/// sends the mail for the given row. The template file is deleted only when every step
		/// succeeds.
		/// </summary>
		void SaveRow(DataRow row, Hr_Vm_Register objPl)
		{
			string strPath = objPl.GetFile("Rpt_Vm_Register.repx");
			XtraReport rpt = new Rpt_Hr_Vm_Register(this.GARRERIAMain, objPl.DataTable, objPl.TableName, strPath, 10, objPl.DataTable.Rows[0]["Id"].ToString());

			MemoryStream stream = new MemoryStream();
			string htmlBody = string.Empty;
			try
			{
				rpt.ExportToHtml(stream, new DevExpress.XtraPrinting.HtmlExportOptions());
				// The export leaves the stream at its end; without rewinding, ReadToEnd would
				// return an empty string.
				stream.Seek(0, SeekOrigin.Begin);
				StreamReader reader = new StreamReader(stream);
				htmlBody = reader.ReadToEnd();
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				stream.Close();
				stream.Flush();
			}
			objPl.htmlbody = htmlBody;

			objPl.SendMailFeedBack(row);
			Functions.FileDelete(strPath);

		}

		/// <summary>
		/// Same HTML export for any report; a null report gives an empty string.
		/// </summary>
		public string GetHtmlBody(XtraReport voucher)
		{
			string htmlBody = string.Empty;

			if (voucher != null)
			{
				MemoryStream stream = new MemoryStream();
				try
				{
					voucher.ExportToHtml(stream, new DevExpress.XtraPrinting.HtmlExportOptions());
					stream.Seek(0, SeekOrigin.Begin);
					StreamReader reader = new StreamReader(stream);
					htmlBody = reader.ReadToEnd();
				}
				catch (GARRERIAException fex)
				{
					throw fex;
				}
				finally
				{
					stream.Close();
					stream.Flush();
				}
			}
			return htmlBody;
		}

		/// <summary>
		/// Resolves the list form type for a dictionary table by name.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		/// <summary>
		/// Resolves the edit form type for a dictionary table by name.
		/// </summary>
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		/// <summary>
		/// Opens the vehicle list filtered by the feedback date and time fields (a null value
		/// converts to DateTime.MinValue). On OK, the chosen vehicle's id goes into
		/// txtChargeDriverId and its name into cboRegister_Department, then both refresh their
		/// display names.
		/// </summary>
		private void btnChoSe_Click(object sender, EventArgs e)
		{
			try
			{
				FrmHr_Vm_Vehicle_List frm = new FrmHr_Vm_Vehicle_List(this.GARRERIAMain, false, Convert.ToDateTime(this.dtFeedbackDate.DateTime.EditValue), Convert.ToDateTime(this.dtFeedbackTime.DateTime.EditValue));
				frm.ShowDialog();
				if (frm.DialogResult == DialogResult.OK)
				{
                    this.txtChargeDriverId.txtID.EditValue = frm.row_select[Hr_Vm_Vehicle.VEHICLE_ID].ToString();
                    this.cboRegister_Department.txtID.EditValue = frm.row_select[Hr_Vm_Vehicle.VEHICLE_NAME].ToString();
                    this.txtChargeDriverId.UpdateInfo();
                    this.cboRegister_Department.UpdateInfo();
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}

		}

		private void dtRegister_Validated(object sender, EventArgs e)
		{
			// Keeps the feedback date in step with the register date, so the vehicle search in
			// btnChoSe uses it.
			this.dtFeedbackDate.DateTime.EditValue = this.dtRegister.DateTime.EditValue;
		}

		private void dtGo_Validated(object sender, EventArgs e)
		{
			// Copies the start date into the feedback time field, the second filter of the vehicle
			// search.
			this.dtFeedbackTime.DateTime.EditValue = this.dtGo.DateTime.EditValue;
		}

		/// <summary>
		/// Opens the print form only for a single row; a waiting status uses the three-argument
		/// form, and every other status passes true. A null status value makes ToString throw.
		/// </summary>
		public override void PrintRecord()
		{
			if (DataObject.DataTable.Rows.Count == 1)
			{
				if (this.RegisterStatus.ComboBox.EditValue.ToString() == Hr_Vm_Register_Status.WAIT)
				{
					FrmHr_Vm_Register_Print frm = new FrmHr_Vm_Register_Print(this.GARRERIAMain, (Hr_Vm_Register)DataObject, DataObject.DataTable.Rows[0]["Id"].ToString());
					frm.ShowDialog();
				}
				else
				{
					FrmHr_Vm_Register_Print frm = new FrmHr_Vm_Register_Print(this.GARRERIAMain, (Hr_Vm_Register)DataObject, DataObject.DataTable.Rows[0]["Id"].ToString(), true);
					frm.ShowDialog();
				}
			}
		}

        private void RegisterStatus_Validated(object sender, EventArgs e)
        {
            // Runs on every validation of the status combo, even when the value is unchanged,
            // stamping the current user's employee as responder.
            this.txtFeedbackEmployeeID.txtID.EditValue = this.GARRERIAMain.UserInfo.EmployeeId;
            this.txtFeedbackEmployeeID.UpdateInfo();                
        }

        /// <summary>
        /// Passes the current memo text to the employee checklist and replaces it with the checked
        /// list on OK; a null memo value makes ToString throw.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            string strCus = this.mmoCustomer.Memo.EditValue.ToString();
            FrmHr_CheckList_Employee frm = new FrmHr_CheckList_Employee(this.GARRERIAMain, strCus);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.mmoCustomer.Memo.EditValue = frm.list_checked;
            }
        }

        /// <summary>
        /// The same checklist flow as btnChoose, applied to the note memo.
        /// </summary>
        private void btnChoose1_Click(object sender, EventArgs e)
        {            
            string strBM = this.mmoNote.Memo.EditValue.ToString();
            FrmHr_CheckList_Employee frm = new FrmHr_CheckList_Employee(this.GARRERIAMain, strBM);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.mmoNote.Memo.EditValue = frm.list_checked;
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
		/// Designer layout: sizes, positions and texts come from the IntConstants and StringTable
		/// lookups. It wires Lookup handlers on all six NameID controls and Leave handlers on four
		/// of them, not on txtCustomerId or txtFeedbackDriverId. It also wires the Validated
		/// handlers on dtGo, dtRegister and RegisterStatus, and the Click handlers on the three
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkInternal = new GARRERIACheckCom();
			this.cboRegister_Department = new GARRERIANameIDCom();
			this.txtEmployeeID = new GARRERIATextCom();
			this.txtTitle = new GARRERIATextCom();
			this.mmoBussiness = new GARRERIAMemoCom();
			this.gboMain = new GARRERIAGroupBox();
			this.txtRegisterTel = new GARRERIATextCom();
			this.btnChoose1 = new GARRERIAButton();
			this.mmoNote = new GARRERIAMemoCom();
			this.nudNumberCustomer = new GARRERIANumericCom();
			this.txtCustomerId = new GARRERIANameIDCom();
			this.btnChoose = new GARRERIAButton();
			this.mmoCustomer = new GARRERIAMemoCom();
			this.txtFeedbackDriverId = new GARRERIANameIDCom();
			this.RegisterCarType = new GARRERIAComboCom();
			this.btnChoSe = new GARRERIAButton();
			this.dtBack = new GARRERIADateCom();
			this.dtGo = new GARRERIADateCom();
			this.dtRegister = new GARRERIADateCom();
			this.txtRegisterEmployeeID = new GARRERIANameIDCom();
			this.txtChargeDriverId = new GARRERIANameIDCom();
			this.txtPlate = new GARRERIATextCom();
			this.gboActionInfor = new GARRERIAGroupBox();
			this.RegisterStatus = new GARRERIAComboCom();
			this.chkForming = new GARRERIACheckCom();
			this.mmoComment = new GARRERIAMemoCom();
			this.dtFeedbackTime = new GARRERIADateCom();
			this.dtFeedbackDate = new GARRERIADateCom();
			this.mmoReject = new GARRERIAMemoCom();
			this.mmoFeedback = new GARRERIAMemoCom();
			this.txtFeedbackEmployeeID = new GARRERIANameIDCom();
			this.txtFeedbackDate = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((ISupportInitialize)(this.gboMain)).BeginInit();
			this.gboMain.SuspendLayout();
			((ISupportInitialize)(this.gboActionInfor)).BeginInit();
			this.gboActionInfor.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new Padding(IntConstants.Get(3660));
			this.toolbar.Size = new Size(IntConstants.Get(3664), IntConstants.Get(3668));
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = IntConstants.Get(3672) != 0;
			this.palMain.Controls.Add(this.gboActionInfor);
			this.palMain.Controls.Add(this.gboMain);
			this.palMain.Location = new Point(IntConstants.Get(3676), IntConstants.Get(3680));
			this.palMain.Margin = new Padding(IntConstants.Get(3684));
			this.palMain.Size = new Size(IntConstants.Get(3688), IntConstants.Get(3692));
			// 
			// chkInternal
			// 
			this.chkInternal.BackColor = Color.Transparent;
			this.chkInternal.HelpText = "";
			this.chkInternal.LabelLenght = IntConstants.Get(3696);
			this.chkInternal.LabelText = StringTable.Get(8678);
			this.chkInternal.Location = new Point(IntConstants.Get(3700), IntConstants.Get(3704));
			this.chkInternal.Name = StringTable.Get(8691);
			this.chkInternal.Size = new Size(IntConstants.Get(3708), IntConstants.Get(3712));
			this.chkInternal.TabIndex = IntConstants.Get(3716);
			this.chkInternal.Text = StringTable.Get(8678);
			// 
			// cboRegister_Department
			// 
			this.cboRegister_Department.DisplayName = "";
			this.cboRegister_Department.HelpText = "";
			this.cboRegister_Department.IsChanged = IntConstants.Get(3720) != 0;
			this.cboRegister_Department.LabelLength = IntConstants.Get(3724);
			this.cboRegister_Department.LabelText = StringTable.Get(8710);
			this.cboRegister_Department.Location = new Point(IntConstants.Get(3728), IntConstants.Get(3732));
			this.cboRegister_Department.Name = StringTable.Get(8723);
			this.cboRegister_Department.Size = new Size(IntConstants.Get(3736), IntConstants.Get(3740));
			this.cboRegister_Department.TabIndex = IntConstants.Get(3744);
			this.cboRegister_Department.Text = StringTable.Get(8710);
			this.cboRegister_Department.TextIDLength = IntConstants.Get(3748);
			this.cboRegister_Department.TextNameLength = IntConstants.Get(3752);
			this.cboRegister_Department.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			this.cboRegister_Department.Leave += new EventHandler(this.txtNameID_Leave);
			// 
			// txtEmployeeID
			// 
			this.txtEmployeeID.AccessibleDescription = "";
			this.txtEmployeeID.BackColor = Color.Transparent;
			this.txtEmployeeID.CharacterCasing = (CharacterCasing)IntConstants.Get(3756);
			this.txtEmployeeID.DisableBackColor = Color.WhiteSmoke;
			this.txtEmployeeID.HelpText = "";
			this.txtEmployeeID.LabelLength = IntConstants.Get(3760);
			this.txtEmployeeID.LabelText = StringTable.Get(8748);
			this.txtEmployeeID.Location = new Point(IntConstants.Get(3764), IntConstants.Get(3768));
			this.txtEmployeeID.Name = StringTable.Get(8771);
			this.txtEmployeeID.Size = new Size(IntConstants.Get(3772), IntConstants.Get(3776));
			this.txtEmployeeID.TabIndex = IntConstants.Get(3780);
			this.txtEmployeeID.Text = StringTable.Get(8748);
			// 
			// txtTitle
			// 
			this.txtTitle.AccessibleDescription = "";
			this.txtTitle.BackColor = Color.Transparent;
			this.txtTitle.CharacterCasing = (CharacterCasing)IntConstants.Get(3784);
			this.txtTitle.DisableBackColor = Color.WhiteSmoke;
			this.txtTitle.HelpText = "";
			this.txtTitle.LabelLength = IntConstants.Get(3788);
			this.txtTitle.LabelText = StringTable.Get(8800);
			this.txtTitle.Location = new Point(IntConstants.Get(3792), IntConstants.Get(3796));
			this.txtTitle.Name = StringTable.Get(8815);
			this.txtTitle.Size = new Size(IntConstants.Get(3800), IntConstants.Get(3804));
			this.txtTitle.TabIndex = IntConstants.Get(3808);
			this.txtTitle.Text = StringTable.Get(8800);
			// 
			// mmoBussiness
			// 
			this.mmoBussiness.CharacterCasing = (CharacterCasing)IntConstants.Get(3812);
			this.mmoBussiness.HelpText = "";
			this.mmoBussiness.LabelLength = IntConstants.Get(3816);
			this.mmoBussiness.LabelPosition = (Position)IntConstants.Get(3820);
			this.mmoBussiness.LabelText = StringTable.Get(8838);
			this.mmoBussiness.Location = new Point(IntConstants.Get(3824), IntConstants.Get(3828));
			this.mmoBussiness.Name = StringTable.Get(8855);
			this.mmoBussiness.Size = new Size(IntConstants.Get(3832), IntConstants.Get(3836));
			this.mmoBussiness.TabIndex = IntConstants.Get(3840);
			this.mmoBussiness.Text = StringTable.Get(8838);
			// 
			// gboMain
			// 
			this.gboMain.Controls.Add(this.txtRegisterTel);
			this.gboMain.Controls.Add(this.btnChoose1);
			this.gboMain.Controls.Add(this.mmoNote);
			this.gboMain.Controls.Add(this.nudNumberCustomer);
			this.gboMain.Controls.Add(this.txtCustomerId);
			this.gboMain.Controls.Add(this.btnChoose);
			this.gboMain.Controls.Add(this.mmoCustomer);
			this.gboMain.Controls.Add(this.txtFeedbackDriverId);
			this.gboMain.Controls.Add(this.RegisterCarType);
			this.gboMain.Controls.Add(this.btnChoSe);
			this.gboMain.Controls.Add(this.txtTitle);
			this.gboMain.Controls.Add(this.mmoBussiness);
			this.gboMain.Controls.Add(this.dtBack);
			this.gboMain.Controls.Add(this.dtGo);
			this.gboMain.Controls.Add(this.dtRegister);
			this.gboMain.Controls.Add(this.txtRegisterEmployeeID);
			this.gboMain.Controls.Add(this.txtChargeDriverId);
			this.gboMain.Controls.Add(this.txtPlate);
			this.gboMain.Controls.Add(this.txtEmployeeID);
			this.gboMain.Controls.Add(this.cboRegister_Department);
			this.gboMain.Location = new Point(IntConstants.Get(3844), IntConstants.Get(3848));
			this.gboMain.Name = StringTable.Get(2543);
			this.gboMain.Size = new Size(IntConstants.Get(3852), IntConstants.Get(3856));
			this.gboMain.TabIndex = IntConstants.Get(3860);
			this.gboMain.Text = StringTable.Get(8878);
			// 
			// txtRegisterTel
			// 
			this.txtRegisterTel.AccessibleDescription = "";
			this.txtRegisterTel.BackColor = Color.Transparent;
			this.txtRegisterTel.CharacterCasing = (CharacterCasing)IntConstants.Get(3864);
			this.txtRegisterTel.DisableBackColor = Color.WhiteSmoke;
			this.txtRegisterTel.HelpText = "";
			this.txtRegisterTel.LabelLength = IntConstants.Get(3868);
			this.txtRegisterTel.LabelText = StringTable.Get(8911);
			this.txtRegisterTel.Location = new Point(IntConstants.Get(3872), IntConstants.Get(3876));
			this.txtRegisterTel.Name = StringTable.Get(6527);
			this.txtRegisterTel.Size = new Size(IntConstants.Get(3880), IntConstants.Get(3884));
			this.txtRegisterTel.TabIndex = IntConstants.Get(3888);
			this.txtRegisterTel.Text = StringTable.Get(8911);
			// 
			// btnChoose1
			// 
			this.btnChoose1.Appearance.Options.UseTextOptions = IntConstants.Get(3892) != 0;
			this.btnChoose1.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(3896);
			this.btnChoose1.HelpText = "";
			this.btnChoose1.Location = new Point(IntConstants.Get(3900), IntConstants.Get(3904));
			this.btnChoose1.Name = StringTable.Get(8926);
			this.btnChoose1.Size = new Size(IntConstants.Get(3908), IntConstants.Get(3912));
			this.btnChoose1.TabIndex = IntConstants.Get(3916);
			this.btnChoose1.Text = StringTable.Get(8977);
			this.btnChoose1.Click += new EventHandler(this.btnChoose1_Click);
			// 
			// mmoNote
			// 
			this.mmoNote.CharacterCasing = (CharacterCasing)IntConstants.Get(3920);
			this.mmoNote.HelpText = "";
			this.mmoNote.LabelText = StringTable.Get(9012);
			this.mmoNote.Location = new Point(IntConstants.Get(3924), IntConstants.Get(3928));
			this.mmoNote.Name = StringTable.Get(9055);
			this.mmoNote.Size = new Size(IntConstants.Get(3932), IntConstants.Get(3936));
			this.mmoNote.TabIndex = IntConstants.Get(3940);
			this.mmoNote.Text = StringTable.Get(9012);
			// 
			// nudNumberCustomer
			// 
			this.nudNumberCustomer.HelpText = "";
			this.nudNumberCustomer.IsChanged = IntConstants.Get(3944) != 0;
			this.nudNumberCustomer.LabelText = StringTable.Get(9104);
			this.nudNumberCustomer.Location = new Point(IntConstants.Get(3948), IntConstants.Get(3952));
			this.nudNumberCustomer.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(3956)));
			this.nudNumberCustomer.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(3960)));
			this.nudNumberCustomer.Name = StringTable.Get(9127);
			this.nudNumberCustomer.Size = new Size(IntConstants.Get(3964), IntConstants.Get(3968));
			this.nudNumberCustomer.TabIndex = IntConstants.Get(3972);
			this.nudNumberCustomer.Text = StringTable.Get(9104);
			// 
			// txtCustomerId
			// 
			this.txtCustomerId.DisplayName = "";
			this.txtCustomerId.HelpText = "";
			this.txtCustomerId.IsChanged = IntConstants.Get(3976) != 0;
			this.txtCustomerId.LabelLength = IntConstants.Get(3980);
			this.txtCustomerId.LabelText = StringTable.Get(9154);
			this.txtCustomerId.Location = new Point(IntConstants.Get(3984), IntConstants.Get(3988));
			this.txtCustomerId.Name = StringTable.Get(9191);
			this.txtCustomerId.Size = new Size(IntConstants.Get(3992), IntConstants.Get(3996));
			this.txtCustomerId.TabIndex = IntConstants.Get(4000);
			this.txtCustomerId.Text = StringTable.Get(9154);
			this.txtCustomerId.TextIDLength = IntConstants.Get(4004);
			this.txtCustomerId.TextNameLength = IntConstants.Get(4008);
			this.txtCustomerId.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			// 
			// btnChoose
			// 
			this.btnChoose.Appearance.Options.UseTextOptions = IntConstants.Get(4012) != 0;
			this.btnChoose.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(4016);
			this.btnChoose.HelpText = "";
			this.btnChoose.Location = new Point(IntConstants.Get(4020), IntConstants.Get(4024));
			this.btnChoose.Name = StringTable.Get(9234);
			this.btnChoose.Size = new Size(IntConstants.Get(4028), IntConstants.Get(4032));
			this.btnChoose.TabIndex = IntConstants.Get(4036);
			this.btnChoose.Text = StringTable.Get(8977);
			this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
			// 
			// mmoCustomer
			// 
			this.mmoCustomer.CharacterCasing = (CharacterCasing)IntConstants.Get(4040);
			this.mmoCustomer.HelpText = "";
			this.mmoCustomer.LabelText = StringTable.Get(8878);
			this.mmoCustomer.Location = new Point(IntConstants.Get(4044), IntConstants.Get(4048));
			this.mmoCustomer.Name = StringTable.Get(9275);
			this.mmoCustomer.Size = new Size(IntConstants.Get(4052), IntConstants.Get(4056));
			this.mmoCustomer.TabIndex = IntConstants.Get(4060);
			this.mmoCustomer.Text = StringTable.Get(8878);
			// 
			// txtFeedbackDriverId
			// 
			this.txtFeedbackDriverId.DisplayName = "";
			this.txtFeedbackDriverId.HelpText = "";
			this.txtFeedbackDriverId.IsChanged = IntConstants.Get(4064) != 0;
			this.txtFeedbackDriverId.LabelLength = IntConstants.Get(4068);
			this.txtFeedbackDriverId.LabelText = StringTable.Get(5019);
			this.txtFeedbackDriverId.Location = new Point(IntConstants.Get(4072), IntConstants.Get(4076));
			this.txtFeedbackDriverId.Name = StringTable.Get(9312);
			this.txtFeedbackDriverId.Size = new Size(IntConstants.Get(4080), IntConstants.Get(4084));
			this.txtFeedbackDriverId.TabIndex = IntConstants.Get(4088);
			this.txtFeedbackDriverId.Text = StringTable.Get(5019);
			this.txtFeedbackDriverId.TextIDLength = IntConstants.Get(4092);
			this.txtFeedbackDriverId.TextNameLength = IntConstants.Get(4096);
			this.txtFeedbackDriverId.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			// 
			// RegisterCarType
			// 
			this.RegisterCarType.DisableBackColor = Color.WhiteSmoke;
			this.RegisterCarType.HelpText = "";
			this.RegisterCarType.IsChanged = IntConstants.Get(4100) != 0;
			this.RegisterCarType.LabelLength = IntConstants.Get(4104);
			this.RegisterCarType.LabelText = StringTable.Get(3384);
			this.RegisterCarType.Location = new Point(IntConstants.Get(4108), IntConstants.Get(4112));
			this.RegisterCarType.Name = StringTable.Get(9353);
			this.RegisterCarType.Size = new Size(IntConstants.Get(4116), IntConstants.Get(4120));
			this.RegisterCarType.TabIndex = IntConstants.Get(4124);
			this.RegisterCarType.Text = StringTable.Get(3384);
			// 
			// btnChoSe
			// 
			this.btnChoSe.Appearance.Options.UseTextOptions = IntConstants.Get(4128) != 0;
			this.btnChoSe.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(4132);
			this.btnChoSe.HelpText = "";
			this.btnChoSe.Location = new Point(IntConstants.Get(4136), IntConstants.Get(4140));
			this.btnChoSe.Name = StringTable.Get(9382);
			this.btnChoSe.Size = new Size(IntConstants.Get(4144), IntConstants.Get(4148));
			this.btnChoSe.TabIndex = IntConstants.Get(4152);
			this.btnChoSe.Text = StringTable.Get(9417);
			this.btnChoSe.Click += new EventHandler(this.btnChoSe_Click);
			// 
			// dtBack
			// 
			this.dtBack.DisableBackColor = Color.WhiteSmoke;
			this.dtBack.HelpText = "";
			this.dtBack.IsChanged = IntConstants.Get(4156) != 0;
			this.dtBack.LabelLength = IntConstants.Get(4160);
			this.dtBack.LabelText = StringTable.Get(9432);
			this.dtBack.Location = new Point(IntConstants.Get(4164), IntConstants.Get(4168));
			this.dtBack.Name = StringTable.Get(9457);
			this.dtBack.Size = new Size(IntConstants.Get(4172), IntConstants.Get(4176));
			this.dtBack.TabIndex = IntConstants.Get(4180);
			this.dtBack.Text = StringTable.Get(9432);
			// 
			// dtGo
			// 
			this.dtGo.DisableBackColor = Color.WhiteSmoke;
			this.dtGo.HelpText = "";
			this.dtGo.IsChanged = IntConstants.Get(4184) != 0;
			this.dtGo.LabelLength = IntConstants.Get(4188);
			this.dtGo.LabelText = StringTable.Get(9486);
			this.dtGo.Location = new Point(IntConstants.Get(4192), IntConstants.Get(4196));
			this.dtGo.Name = StringTable.Get(9527);
			this.dtGo.Size = new Size(IntConstants.Get(4200), IntConstants.Get(4204));
			this.dtGo.TabIndex = IntConstants.Get(4208);
			this.dtGo.Text = StringTable.Get(9486);
			this.dtGo.Validated += new EventHandler(this.dtGo_Validated);
			// 
			// dtRegister
			// 
			this.dtRegister.DisableBackColor = Color.WhiteSmoke;
			this.dtRegister.HelpText = "";
			this.dtRegister.IsChanged = IntConstants.Get(4212) != 0;
			this.dtRegister.LabelLength = IntConstants.Get(4216);
			this.dtRegister.LabelText = StringTable.Get(9558);
			this.dtRegister.Location = new Point(IntConstants.Get(4220), IntConstants.Get(4224));
			this.dtRegister.Name = StringTable.Get(9599);
			this.dtRegister.Size = new Size(IntConstants.Get(4228), IntConstants.Get(4232));
			this.dtRegister.TabIndex = IntConstants.Get(4236);
			this.dtRegister.Text = StringTable.Get(9558);
			this.dtRegister.Validated += new EventHandler(this.dtRegister_Validated);
			// 
			// txtRegisterEmployeeID
			// 
			this.txtRegisterEmployeeID.DisplayName = "";
			this.txtRegisterEmployeeID.HelpText = "";
			this.txtRegisterEmployeeID.IsChanged = IntConstants.Get(4240) != 0;
			this.txtRegisterEmployeeID.LabelLength = IntConstants.Get(4244);
			this.txtRegisterEmployeeID.LabelText = StringTable.Get(9634);
			this.txtRegisterEmployeeID.Location = new Point(IntConstants.Get(4248), IntConstants.Get(4252));
			this.txtRegisterEmployeeID.Name = StringTable.Get(9649);
			this.txtRegisterEmployeeID.Size = new Size(IntConstants.Get(4256), IntConstants.Get(4260));
			this.txtRegisterEmployeeID.TabIndex = IntConstants.Get(4264);
			this.txtRegisterEmployeeID.Text = StringTable.Get(9634);
			this.txtRegisterEmployeeID.TextIDLength = IntConstants.Get(4268);
			this.txtRegisterEmployeeID.TextNameLength = IntConstants.Get(4272);
			this.txtRegisterEmployeeID.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			this.txtRegisterEmployeeID.Leave += new EventHandler(this.txtNameID_Leave);
			// 
			// txtChargeDriverId
			// 
			this.txtChargeDriverId.DisplayName = "";
			this.txtChargeDriverId.HelpText = "";
			this.txtChargeDriverId.IsChanged = IntConstants.Get(4276) != 0;
			this.txtChargeDriverId.LabelLength = IntConstants.Get(4280);
			this.txtChargeDriverId.LabelText = StringTable.Get(9684);
			this.txtChargeDriverId.Location = new Point(IntConstants.Get(4284), IntConstants.Get(4288));
			this.txtChargeDriverId.Name = StringTable.Get(9689);
			this.txtChargeDriverId.Size = new Size(IntConstants.Get(4292), IntConstants.Get(4296));
			this.txtChargeDriverId.TabIndex = IntConstants.Get(4300);
			this.txtChargeDriverId.Text = StringTable.Get(9684);
			this.txtChargeDriverId.TextIDLength = IntConstants.Get(4304);
			this.txtChargeDriverId.TextNameLength = IntConstants.Get(4308);
			this.txtChargeDriverId.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			this.txtChargeDriverId.Leave += new EventHandler(this.txtNameID_Leave);
			// 
			// txtPlate
			// 
			this.txtPlate.AccessibleDescription = "";
			this.txtPlate.BackColor = Color.Transparent;
			this.txtPlate.CharacterCasing = (CharacterCasing)IntConstants.Get(4312);
			this.txtPlate.DisableBackColor = Color.WhiteSmoke;
			this.txtPlate.HelpText = "";
			this.txtPlate.LabelLength = IntConstants.Get(4316);
			this.txtPlate.LabelText = StringTable.Get(9722);
			this.txtPlate.Location = new Point(IntConstants.Get(4320), IntConstants.Get(4324));
			this.txtPlate.Name = StringTable.Get(9747);
			this.txtPlate.Size = new Size(IntConstants.Get(4328), IntConstants.Get(4332));
			this.txtPlate.TabIndex = IntConstants.Get(4336);
			this.txtPlate.Text = StringTable.Get(9722);
			// 
			// gboActionInfor
			// 
			this.gboActionInfor.Controls.Add(this.RegisterStatus);
			this.gboActionInfor.Controls.Add(this.chkForming);
			this.gboActionInfor.Controls.Add(this.mmoComment);
			this.gboActionInfor.Controls.Add(this.chkInternal);
			this.gboActionInfor.Controls.Add(this.dtFeedbackTime);
			this.gboActionInfor.Controls.Add(this.dtFeedbackDate);
			this.gboActionInfor.Controls.Add(this.mmoReject);
			this.gboActionInfor.Controls.Add(this.mmoFeedback);
			this.gboActionInfor.Controls.Add(this.txtFeedbackEmployeeID);
			this.gboActionInfor.Controls.Add(this.txtFeedbackDate);
			this.gboActionInfor.Location = new Point(IntConstants.Get(4340), IntConstants.Get(4344));
			this.gboActionInfor.Name = StringTable.Get(9782);
			this.gboActionInfor.Size = new Size(IntConstants.Get(4348), IntConstants.Get(4352));
			this.gboActionInfor.TabIndex = IntConstants.Get(4356);
			this.gboActionInfor.Text = StringTable.Get(9807);
			// 
			// RegisterStatus
			// 
			this.RegisterStatus.DisableBackColor = Color.WhiteSmoke;
			this.RegisterStatus.HelpText = "";
			this.RegisterStatus.IsChanged = IntConstants.Get(4360) != 0;
			this.RegisterStatus.LabelLength = IntConstants.Get(4364);
			this.RegisterStatus.LabelText = StringTable.Get(2758);
			this.RegisterStatus.Location = new Point(IntConstants.Get(4368), IntConstants.Get(4372));
			this.RegisterStatus.Name = StringTable.Get(9838);
			this.RegisterStatus.Size = new Size(IntConstants.Get(4376), IntConstants.Get(4380));
			this.RegisterStatus.TabIndex = IntConstants.Get(4384);
			this.RegisterStatus.Text = StringTable.Get(2758);
			this.RegisterStatus.Validated += new EventHandler(this.RegisterStatus_Validated);
			// 
			// chkForming
			// 
			this.chkForming.BackColor = Color.Transparent;
			this.chkForming.HelpText = "";
			this.chkForming.LabelLenght = IntConstants.Get(4388);
			this.chkForming.LabelText = StringTable.Get(9857);
			this.chkForming.Location = new Point(IntConstants.Get(4392), IntConstants.Get(4396));
			this.chkForming.Name = StringTable.Get(9880);
			this.chkForming.Size = new Size(IntConstants.Get(4400), IntConstants.Get(4404));
			this.chkForming.TabIndex = IntConstants.Get(4408);
			this.chkForming.Text = StringTable.Get(9857);
			// 
			// mmoComment
			// 
			this.mmoComment.CharacterCasing = (CharacterCasing)IntConstants.Get(4412);
			this.mmoComment.HelpText = "";
			this.mmoComment.LabelLength = IntConstants.Get(4416);
			this.mmoComment.LabelPosition = (Position)IntConstants.Get(4420);
			this.mmoComment.LabelText = StringTable.Get(9911);
			this.mmoComment.Location = new Point(IntConstants.Get(4424), IntConstants.Get(4428));
			this.mmoComment.Name = StringTable.Get(9930);
			this.mmoComment.Size = new Size(IntConstants.Get(4432), IntConstants.Get(4436));
			this.mmoComment.TabIndex = IntConstants.Get(4440);
			this.mmoComment.Text = StringTable.Get(9911);
			// 
			// dtFeedbackTime
			// 
			this.dtFeedbackTime.DisableBackColor = Color.WhiteSmoke;
			this.dtFeedbackTime.HelpText = "";
			this.dtFeedbackTime.IsChanged = IntConstants.Get(4444) != 0;
			this.dtFeedbackTime.LabelLength = IntConstants.Get(4448);
			this.dtFeedbackTime.LabelText = StringTable.Get(9957);
			this.dtFeedbackTime.Location = new Point(IntConstants.Get(4452), IntConstants.Get(4456));
			this.dtFeedbackTime.Name = StringTable.Get(9998);
			this.dtFeedbackTime.Size = new Size(IntConstants.Get(4460), IntConstants.Get(4464));
			this.dtFeedbackTime.TabIndex = IntConstants.Get(4468);
			this.dtFeedbackTime.Text = StringTable.Get(9957);
			// 
			// dtFeedbackDate
			// 
			this.dtFeedbackDate.DisableBackColor = Color.WhiteSmoke;
			this.dtFeedbackDate.HelpText = "";
			this.dtFeedbackDate.IsChanged = IntConstants.Get(4472) != 0;
			this.dtFeedbackDate.LabelLength = IntConstants.Get(4476);
			this.dtFeedbackDate.LabelText = StringTable.Get(10029);
			this.dtFeedbackDate.Location = new Point(IntConstants.Get(4480), IntConstants.Get(4484));
			this.dtFeedbackDate.Name = StringTable.Get(10070);
			this.dtFeedbackDate.Size = new Size(IntConstants.Get(4488), IntConstants.Get(4492));
			this.dtFeedbackDate.TabIndex = IntConstants.Get(4496);
			this.dtFeedbackDate.Text = StringTable.Get(10029);
			// 
			// mmoReject
			// 
			this.mmoReject.CharacterCasing = (CharacterCasing)IntConstants.Get(4500);
			this.mmoReject.HelpText = "";
			this.mmoReject.LabelLength = IntConstants.Get(4504);
			this.mmoReject.LabelPosition = (Position)IntConstants.Get(4508);
			this.mmoReject.LabelText = StringTable.Get(10105);
			this.mmoReject.Location = new Point(IntConstants.Get(4512), IntConstants.Get(4516));
			this.mmoReject.Name = StringTable.Get(10124);
			this.mmoReject.Size = new Size(IntConstants.Get(4520), IntConstants.Get(4524));
			this.mmoReject.TabIndex = IntConstants.Get(4528);
			this.mmoReject.Text = StringTable.Get(10105);
			// 
			// mmoFeedback
			// 
			this.mmoFeedback.CharacterCasing = (CharacterCasing)IntConstants.Get(4532);
			this.mmoFeedback.HelpText = "";
			this.mmoFeedback.LabelLength = IntConstants.Get(4536);
			this.mmoFeedback.LabelPosition = (Position)IntConstants.Get(4540);
			this.mmoFeedback.LabelText = StringTable.Get(10151);
			this.mmoFeedback.Location = new Point(IntConstants.Get(4544), IntConstants.Get(4548));
			this.mmoFeedback.Name = StringTable.Get(10162);
			this.mmoFeedback.Size = new Size(IntConstants.Get(4552), IntConstants.Get(4556));
			this.mmoFeedback.TabIndex = IntConstants.Get(4560);
			this.mmoFeedback.Text = StringTable.Get(10151);
			// 
			// txtFeedbackEmployeeID
			// 
			this.txtFeedbackEmployeeID.DisplayName = "";
			this.txtFeedbackEmployeeID.HelpText = "";
			this.txtFeedbackEmployeeID.IsChanged = IntConstants.Get(4564) != 0;
			this.txtFeedbackEmployeeID.LabelLength = IntConstants.Get(4568);
			this.txtFeedbackEmployeeID.LabelText = StringTable.Get(10181);
			this.txtFeedbackEmployeeID.Location = new Point(IntConstants.Get(4572), IntConstants.Get(4576));
			this.txtFeedbackEmployeeID.Name = StringTable.Get(10212);
			this.txtFeedbackEmployeeID.Size = new Size(IntConstants.Get(4580), IntConstants.Get(4584));
			this.txtFeedbackEmployeeID.TabIndex = IntConstants.Get(4588);
			this.txtFeedbackEmployeeID.Text = StringTable.Get(10181);
			this.txtFeedbackEmployeeID.TextIDLength = IntConstants.Get(4592);
			this.txtFeedbackEmployeeID.TextNameLength = IntConstants.Get(4596);
			this.txtFeedbackEmployeeID.Lookup += new LookupEventHandler(this.txtNameID_Lookup);
			this.txtFeedbackEmployeeID.Leave += new EventHandler(this.txtNameID_Leave);
			// 
			// txtFeedbackDate
			// 
			this.txtFeedbackDate.AccessibleDescription = "";
			this.txtFeedbackDate.BackColor = Color.Transparent;
			this.txtFeedbackDate.CharacterCasing = (CharacterCasing)IntConstants.Get(4600);
			this.txtFeedbackDate.DisableBackColor = Color.WhiteSmoke;
			this.txtFeedbackDate.HelpText = "";
			this.txtFeedbackDate.LabelLength = IntConstants.Get(4604);
			this.txtFeedbackDate.LabelText = StringTable.Get(10259);
			this.txtFeedbackDate.Location = new Point(IntConstants.Get(4608), IntConstants.Get(4612));
			this.txtFeedbackDate.Name = StringTable.Get(10280);
			this.txtFeedbackDate.Size = new Size(IntConstants.Get(4616), IntConstants.Get(4620));
			this.txtFeedbackDate.TabIndex = IntConstants.Get(4624);
			this.txtFeedbackDate.Text = StringTable.Get(10259);
			// 
			// FrmHr_Vm_Register_EditDetail
			// 
			this.AutoScaleDimensions = new SizeF(IntConstants.FloatResources(4628), IntConstants.FloatResources(4632));
			this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(4636);
			this.ClientSize = new Size(IntConstants.Get(4640), IntConstants.Get(4644));
			this.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(4648), (FontStyle)IntConstants.Get(4652), (GraphicsUnit)IntConstants.Get(4656), (byte)IntConstants.Get(4660));
			this.Name = StringTable.Get(10313);
			this.Text = StringTable.Get(10370);
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(IntConstants.Get(4664) != 0);
			((ISupportInitialize)(this.gboMain)).EndInit();
			this.gboMain.ResumeLayout(IntConstants.Get(4668) != 0);
			((ISupportInitialize)(this.gboActionInfor)).EndInit();
			this.gboActionInfor.ResumeLayout(IntConstants.Get(4672) != 0);
			this.ResumeLayout(IntConstants.Get(4676) != 0);
		}
    }
}
