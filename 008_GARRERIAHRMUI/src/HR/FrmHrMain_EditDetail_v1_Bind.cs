/*
 * Binds the HR employee detail editors to columns of the employee's data tables, once LoadData has
 * built the employee business object. LoadData creates employeeMain from dataSet and employeeId
 * and makes its Hr_Info the form's DataObject. BinControls then loads further sections through
 * employeeMain.LoadData. It binds each editor's EditValue to a "TableName.Column" member, mostly
 * of DataObject's DataSet, with the photo bound to the image section's own DataSet. LoadData must
 * therefore run before BinControls; otherwise employeeMain is still null and BinControls adds no
 * bindings. Both methods share employeeMain and DataObject, and BinControls may also set
 * lookupKey.
 */
using DevExpress.XtraEditors.Repository;

using System;


using System.Data;




using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR {
	/// <summary>
	/// 人力资源主窗口部分
	/// </summary>
	public partial class FrmHrMain_EditDetail_v1 : GARRERIA.Base.Forms.FrmDataEditDetail {
		/// <summary>
		/// 与数据绑定
		/// </summary>
		public override void BinControls() {
			// Without the business object there is nothing to bind to, so every editor is left
			// unbound rather than failing on a null reference below.
			if(employeeMain == null) {
				return;
			}
			// This section is loaded, and its numeric editor bound, only while Hr_Other is still
			// null. Once Hr_Other exists, these steps are skipped.
			if(employeeMain.Hr_Other == null) {
				employeeMain.LoadData(Lookups.StringLookup.Get(1480976));
				// lookupKey is set only when the row count equals the looked-up number. The row
				// index and column name also come from lookups. Otherwise lookupKey keeps whatever
				// value it already had. A DBNull cell gives an empty string through ToString.
				if(employeeMain.Hr_Other.DataTable.Rows.Count == Lookups.IntLookup.Get(512644)) {
					this.lookupKey = employeeMain.Hr_Other.DataTable.Rows[Lookups.IntLookup.Get(512648)][Lookups.StringLookup.Get(306217)].ToString();
				}

				// The data member is a navigation path of table name plus column name. For a table
				// named "X", it reads "X.Num_Children_Ge_Six_Years_Old", and the editor shows that
				// column of the table's current row.
				Binding NumericTextBoxBinding = this.numSalary.NumericTextBox.DataBindings.Add("EditValue", employeeMain.Hr_Other.DataSet,
						employeeMain.Hr_Other.TableName + ".Num_Children_Ge_Six_Years_Old");
			}

			// From here on, the source is the Hr_Info object that LoadData placed in DataObject.
			// Each call links one editor's EditValue to one column of that table, so edits in the
			// editor are written back to the current row.
			Binding Guarantor_NameBinding = this.txtEmployeeName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Guarantor_Name");
			Binding Home_Address_Name_4TextboxBinding = this.employeeIdText.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Home_Address_Name_4");
			Binding Contact_Local_Elephone_PhoneTextboxBinding = this.txtRemark.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Contact_Local_Elephone_Phone");
			Binding Work_Date_End_1ComboBoxBinding = this.cmbEducation.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Date_End_1");
			// Here the column part comes from a lookup instead of a literal. The looked-up text is
			// appended directly to the table name, just as the literal ".Column" strings are, so
			// it has to supply the separator itself.
			Binding Work_Date_End_1DateTimeBinding = this.dtpBirthDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + Lookups.StringLookup.Get(48084));
			Binding Work_Enterprise_Name_1TextboxBinding = this.txtPhone.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Enterprise_Name_1");
			Binding Work_Date_End_2_Text3TextboxBinding = this.txtTitle.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Date_End_2_Text3");
			Binding Work_Date_End_2_Text3DateTimeBinding = this.dtpFamilyBirth.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + Lookups.StringLookup.Get(48195));
			Binding Work_Enterprise_Name_2TextboxBinding = this.txtFamilyName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Enterprise_Name_2");
			Binding IdentityCard_State__c_Photo_1ComboBoxBinding = this.cmbDepartment.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".IdentityCard_State__c_Photo_1");
			Binding Family_Data_Office_Type_En_NameComboBoxBinding = this.cmbPosition.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Family_Data_Office_Type_En_Name");
			Binding Passport_Type_NameComboBoxBinding = this.cmbStatus.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Passport_Type_Name");
			Binding ID_Card_Number_1ComboBoxBinding = this.cmbGender.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".ID_Card_Number_1");
			Binding Reside_Address_Name_3TextboxBinding = this.txtIdCard.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Reside_Address_Name_3");
			Binding Mobile_Phone_Number_1TextboxBinding = this.txtEmail.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Mobile_Phone_Number_1");
			Binding Resign_DateDateTimeBinding = this.dtpJoinDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Resign_Date");
			Binding Contact_Phone_Number_1TextboxBinding = this.txtCertNo.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Contact_Phone_Number_1");
			Binding Contact_Phone_Number_1DateTimeBinding = this.dtpContractEnd.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + Lookups.StringLookup.Get(48304));
			Binding Contact_Phone_Number_2TextboxBinding = this.txtSkillName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Contact_Phone_Number_2");
			Binding Contact_Phone_Number_2DateTimeBinding = this.dtpContractStart.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + Lookups.StringLookup.Get(48388));
			Binding Family_OfficeTextboxBinding = this.txtContractRemark.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Family_Office");
			Binding Company_AnnouncementTextboxBinding = this.txtHistoryNote.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Company_Announcement");
			Binding HR_CommentsTextboxBinding = this.txtCertName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".HR_Comments");
			Binding Work_ExperienceTextboxBinding = this.txtAddress.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Experience");
			Binding Academic_DiplomaTextboxBinding = this.dtpReportDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Academic_Diploma");
			Binding Job_Title_1ComboBoxBinding = this.cmbAttachmentType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Job_Title_1");
			Binding ID_Card_ValidationDateTimeBinding = this.dtpExpireDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".ID_Card_Validation");
			Binding ID_Card_Enviroment_Audit_New_DataTextboxBinding = this.txtAttachmentName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".ID_Card_Enviroment_Audit_New_Data");
			Binding Passport_ValidationDateTimeBinding = this.dtpIssueDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Passport_Validation");
			Binding Ownership_StatusComboBoxBinding = this.cmbDocumentType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Ownership_Status");
			Binding Work_Place_NameTextboxBinding = this.txtDocumentNo.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Place_Name");
			Binding Family_Data_Code_NameTextboxBinding = this.txtIssuer.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Family_Data_Code_Name");
			// The address section is loaded before its editors are bound. The paths below start
			// with Hr_Adress's table name but use DataObject's DataSet as the source. They
			// therefore resolve only against a table of that name inside DataObject's DataSet.
			employeeMain.LoadData(Lookups.StringLookup.Get(1483631));
			// The column part of this path is another looked-up string, appended to the table name
			// without a separator of its own.
			Binding Home_Address_Name_4ComboBoxBinding = this.cmbRegion.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + Lookups.StringLookup.Get(914833));
			Binding Home_Address_Name_4Combo1BoxBinding = this.cmbBank.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_Name_41");
			Binding Home_Address_Name_4TextTextboxBinding = this.txtNote.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_Name_4Text Textbox");
			Binding Home_Address_4Text2TextboxBinding = this.txtBankAccount.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_4Text2");
			Binding Home_Address_Name_3ComboBoxBinding = this.cmbContractType.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_Name_3");
			Binding FamilyHome_Street_No_3ComboBoxBinding = this.cmbTrainingLevel.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Family_Home_Street_No_3");
			Binding Home_Address_Name_3TextTextboxBinding = this.txtContractNo.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_Name_3Text Textbox");
			Binding Home_Address_3Text2TextboxBinding = this.txtTrainingName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					employeeMain.Hr_Adress.TableName + ".Home_Address_3Text2");
			// The image section is loaded before the photo editor is bound, because the count
			// check and binding below read Hr_Img's table.
			employeeMain.LoadData(Lookups.StringLookup.Get(1483652));
			// An empty image table gets one blank row. This gives the photo editor a current row
			// to show and to store a newly chosen picture into. A table that already has rows is
			// left as it is.
			if(employeeMain.Hr_Img.DataTable.Rows.Count == 0) {
				DataRow NewRow0 = employeeMain.Hr_Img.AddNew();
			}

			// Unlike the other bindings, the photo editor binds to Hr_Img's own DataSet and table
			// name, not to DataObject's DataSet.
			Binding ImageImagePictureEditBinding = this.photoEdit.DataBindings.Add("EditValue",
					employeeMain.Hr_Img.DataSet, employeeMain.Hr_Img.TableName + ".Image");
			// The remaining editors go back to the Hr_Info table held in DataObject.
			Binding Work_Date_Begin_2DateTimeBinding = this.dtpCertDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Date_Begin_2");
			Binding Work_Industry_Name_2ComboBoxBinding = this.cmbProvince.ComboBox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Work_Industry_Name_2");
			Binding Six_SecuritiesTextboxBinding = this.txtCity.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Six_Securities");
			Binding Accumulation_FundTextboxBinding = this.txtPostCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet,
					this.DataObject.TableName + ".Accumulation_Fund");
		}
		/// <summary>
		/// 装载数据
		/// </summary>
		public override void LoadData() {
			// The business object is created only on the first call. Later calls leave the
			// existing employeeMain and DataObject in place, even if dataSet or employeeId have
			// changed since.
			if(employeeMain == null) {
				if(dataSet != null) {
					// Nothing is created when dataSet is null, employeeId is empty or the data
					// came from JSON. In those cases employeeMain stays null and BinControls
					// returns without binding anything.
					if(employeeId != string.Empty && !isFromJson) {
						// The employee object is built from the main application object, the
						// form's dataSet and the employee id. BinControls later asks it to load
						// its other sections on demand.
						employeeMain = new GARRERIA.HRMBusiness.HR.Hr_Employee_Main(base.GARRERIAMain,
								dataSet, employeeId);
						// Hr_Info becomes the form's DataObject. BinControls uses it as the
						// DataSet and table name for most editor bindings.
						this.DataObject = employeeMain.Hr_Info;
					}
				}
			}
		}
	}
}
