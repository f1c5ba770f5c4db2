/*
 * Adds the behaviour of an edit form to a partial class built on FrmBase2, working on the DataSet
 * held by hr_contract_provider_manager. SetControls enables each toolbar button from a security
 * rule check and binds the status combo and bank account picker before the base setup runs. The
 * two lookup handlers commit the pending edit, find the picked key in a dictionary table and copy
 * its name and code into two text boxes. SelectBuilding opens a building list, fills many fields
 * from the provider and site tables, and stores the chosen key on the manager. Browse buttons
 * write a chosen file path into text boxes, and the date handlers add a month count to one date to
 * set another.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI.Common;
using Resources;
using System.Data;
using System.IO;

#endregion

namespace GARRERIA.HRMUI.Building
{
	
	public partial class FrmHr_Contract_Provider : FrmBase2
	{
		#region Override Method

	  /// <summary>
	  /// Each button is enabled only when SecurityRule returns a non-zero value for its rule
	  /// constant, and the last argument of both Set calls passes another rule check as a flag in
	  /// the same way. The base setup runs last, after this form's own controls are configured.
	  /// </summary>
	  public override void SetControls()
      {
          //button
		  NewButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_AddNew) != 0;
          btnFind.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Find) != 0;
          SaveButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Save) != 0;
          DeleteButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Delete) != 0;
          PrintButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Print) != 0;
          SubsButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Debit) != 0;
          AuButton.Enabled = GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_Audit) != 0;


	      //Build ComboBox
	      statusCombo.Set(GARRERIAMain, HRMDictionary.GetCodename(GARRERIAConst.TableDicRelative), hr_contract_provider_manager.hr_contract_provider.DataSet,
                             GARRERIAConst.TableDicRelative,
                             SystemProperty.LanguageDefault + "_name",
                             ComboComType.NameOnly, GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_taxnumber) != 0);
          //Build TextBoxTmp
         bankAccountPicker.Set(GARRERIAMain, hr_contract_provider_manager.hr_contract_provider.DataSet, GARRERIAConst.TableHr_Site, ConstColumn.NameLanguageDefault, ListType.GRID, GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_contract_provider_taxnumber) != 0);
       

	    base.SetControls();
      }

		public override void NewRecord()
		{
			// A new record is started only when TranId equals the string returned by
			// StringTable.Get; for any other TranId this call returns without creating a record.
			if (TranId == StringTable.Get(155942))
			{
				base.NewRecord();
			}
		}

		public override void EditRecord()
		{
			base.EditRecord();
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
		}

		public override void UpdateRecord()
		{
            ReleaseResources();
			base.UpdateRecord();
		}

       private void ReleaseResources()
       {
           
       }

		public override Type GetFrmDicList(string tablename)
		{
			// List form types come from GetTypeDic, while the edit-detail override below uses
			// GetTypeHRMDic.
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeHRMDic.GetTypeEditDetail(tablename);
		}

		public override void EndScreenEdit()
		{
			// Commits any value still being edited in the bound controls to the current row of the
			// manager's main table, so later reads of the DataSet see it.
			BindingContext[((ManagerBase)hr_contract_provider_manager).DataSet, ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).TableName].EndCurrentEdit();
		}

		public override void LoadFormFind()
		{
			// The listing form is built once and reused on later searches; its last argument
			// passes whether the AllDepartment rule is granted.
			if (base.FormFind == null)
			{
				base.FormFind = new FrmHr_Contract_Provider_Listing(GARRERIAMain, hr_contract_provider_manager, transactionCode, ((ManagerBase)hr_contract_provider_manager).TranId, GARRERIASecurity.SecurityRule(GARRERIAConst.RuleFrmHr_Contract_Provider_AllDepartment) != 0);
			}
			base.FormFind.ShowDialog();
			// The record loads only if the listing reports Ok after the modal dialog closes;
			// RetValue is then unboxed as a Guid, so it must hold one.
			if (base.FormFind.Ok)
			{
				((ManagerBase)hr_contract_provider_manager).LoadRecordWithPrkey((Guid)base.FormFind.RetValue);
			}
		}

	    #endregion

	    #region Event Method
		/// <summary>
		/// Runs the sender's ProcessMa step; only when the control then reports IsChanged is the
		/// edit pushed into the DataSet and the related row looked up.
		/// </summary>
		private void RunProcessAndRefresh(object sender, EventArgs e)
		{
			try
			{
				NameIdControlCast.CastToNameIdControl(sender).ProcessMa();
				if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
				{
					BindingContext[((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet, ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).TableName].EndCurrentEdit();
					var dt = new DataTable();
					dt = ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet.Tables[GARRERIAConst.TableDicRelative];
					// Setting PrimaryKey on every call lets Rows.Find search by the Prkey column;
					// the value searched is the picker's ID EditValue as a string, so a null
					// EditValue makes ToString throw, which the catch blocks below then handle.
					dt.PrimaryKey = new DataColumn[1] { dt.Columns[ConstColumn.Prkey] };
					var row = dt.Rows.Find(((BaseEdit)bankAccountPicker.txtID).EditValue.ToString());
					// When no row matches, the address and phone boxes keep whatever values they
					// already had.
					if (row != null)
					{
						((BaseEdit)addressText.Textbox).EditValue = row[GARRERIAConst.FieldLanguageDefault + "_name"].ToString();
                        ((BaseEdit)phoneText.Textbox).EditValue = row["Code"].ToString();
					}
					
				}
			}
			catch (GARRERIAException ex)
			{
				// Both exception types go to the same ExceptionManager, so errors are reported
				// instead of escaping the event handler.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Same flow as RunProcessAndRefresh, except the sender runs ProcessLookup before the
		/// IsChanged check.
		/// </summary>
		private void RunLookupAndRefresh(object sender, EventArgs e)
		{
			try
			{
				NameIdControlCast.CastToNameIdControl(sender).ProcessLookup();
				if (NameIdControlCast.CastToNameIdControl(sender).IsChanged)
				{
					BindingContext[((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet, ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).TableName].EndCurrentEdit();
					var dt = new DataTable();
					dt = ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet.Tables[GARRERIAConst.TableDicRelative];
					dt.PrimaryKey = new DataColumn[1] { dt.Columns[ConstColumn.Prkey] };
					var row = dt.Rows.Find(((BaseEdit)bankAccountPicker.txtID).EditValue.ToString());
					if (row != null)
					{
						((BaseEdit)addressText.Textbox).EditValue = row[GARRERIAConst.FieldLanguageDefault + "_name"].ToString();
                        ((BaseEdit)phoneText.Textbox).EditValue = row["Code"].ToString();
					}

				}
			}
			catch (GARRERIAException ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		
		/// <summary>
		/// Copies code, name, address and site key from the provider row for buildingKey, then uses
		/// that site key to find a site row and fill the remaining fields. Several site column
		/// names are resolved at run time through StringTable.Get.
		/// </summary>
		private void LoadDetailsByKey(System.Guid buildingKey)
		{
		 
			DataTable dt = new DataTable();
			dt = ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet.Tables[GARRERIAConst.TableProv];
			dt.PrimaryKey = new DataColumn[1] { dt.Columns[ConstColumn.Prkey] };
			// When the key is not in the provider table, the else branch blanks the site-derived
			// boxes but leaves the code, name, address and site-key boxes unchanged.
			var row = dt.Rows.Find(buildingKey);
			if (row != null)
			{
				((BaseEdit)initialFocusText.Textbox).EditValue = row[ConstColumn.Code].ToString();
				((BaseEdit)ibanText.Textbox).EditValue = row[ConstColumn.Name].ToString();
				((BaseEdit)notesMemo.Memo).EditValue = row[ConstColumn.Address].ToString();
				((BaseEdit)remarksText.Textbox).EditValue = row["hr_site_prkey"].ToString();

				DataTable dtsite = new DataTable();
				dtsite = ((ObjectBase)hr_contract_provider_manager.hr_contract_provider).DataSet.Tables[GARRERIAConst.TableHr_Site];
				// The site table is keyed on its hr_site_prkey column here, and the value looked
				// up is the provider row's site key converted to a string.
				dtsite.PrimaryKey = new DataColumn[1] { dtsite.Columns["hr_site_prkey"] };

				var rowsite = dtsite.Rows.Find(row["hr_site_prkey"].ToString());

				// If the provider row has no matching site, the site-derived boxes keep their
				// previous values.
				if (rowsite != null)
				{
					((BaseEdit)referenceText.Textbox).EditValue = rowsite[ConstColumn.NameLanguageDefault].ToString();
					((BaseEdit)contractTitleText.Textbox).EditValue = rowsite[StringTable.Get(1160084)];
					((BaseEdit)providerCodeText.Textbox).EditValue = rowsite["Code"];
					((BaseEdit)statusCombo.ComboBox).EditValue = rowsite[ConstColumn.Prkey];
					((BaseEdit)contractNoText.Textbox).EditValue = rowsite[StringTable.Get(1159944)];
					((BaseEdit)providerNameText.Textbox).EditValue = rowsite[StringTable.Get(1160023)];
					((BaseEdit)taxAddressText.Textbox).EditValue = rowsite[StringTable.Get(1159975)];
					((BaseEdit)taxNoText.Textbox).EditValue = rowsite[StringTable.Get(1160048)];
					((BaseEdit)contactText.Textbox).EditValue = rowsite[StringTable.Get(1160067)];
 
				}
			}
			else
			{
				((BaseEdit)contractTitleText.Textbox).EditValue = "";
				((BaseEdit)providerCodeText.Textbox).EditValue = "";
				((BaseEdit)statusCombo.ComboBox).EditValue = "";
				((BaseEdit)contractNoText.Textbox).EditValue = "";
				((BaseEdit)providerNameText.Textbox).EditValue = "";
				((BaseEdit)taxAddressText.Textbox).EditValue = "";
				((BaseEdit)taxNoText.Textbox).EditValue = "";
				((BaseEdit)contactText.Textbox).EditValue = "";
			}


		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// Only columns whose field name is FILEPATH in any letter case react; a cancelled
				// dialog returns an empty string, so the cell is left unchanged.
				if (ncol.FieldName.ToUpper() == "FILEPATH")
				{
					string path = SelectFileName();
					if (!string.Equals(path,string.Empty) )
					{
						grid.SetValue(nrow,ncol.FieldName,path);
					}	
				}
			}
			catch (GARRERIAException ex)
			{
				// Only GARRERIAException is handled here; any other exception propagates to the
				// caller.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// Returns the full path of the file picked in an open dialog, or an empty string on
		/// cancel; callers test for the empty string to tell the two outcomes apart.
		/// </summary>
		private string SelectFileName()
		{
			
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = @"All files (*.*)|*.*";	
				dlg.FilterIndex = 1;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
						FileInfo fi=new FileInfo(dlg.FileName);
						// FileInfo.ToString returns the path it was built from, which here is the
						// dialog's FileName.
						return fi.ToString();
				}
				else
				{
					return "";
				}
			}
			catch(Exception ex)
			{
				// The error is shown to the user and then rethrown, so callers still receive the
				// exception.
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Follows the same contract as SelectFileName for folders: the dialog starts at path and
		/// the method returns the chosen folder or an empty string.
		/// </summary>
		private string SelectFolder(string path)
		{
			try
			{
				FolderBrowserDialog fd=new FolderBrowserDialog();
				fd.SelectedPath = path;
				fd.Description = "请选择文件目录";
				fd.ShowNewFolderButton = true;
				if (fd.ShowDialog()==DialogResult.OK)
				{
						return fd.SelectedPath.ToString();	
				}
				else
				{
					return "";
				}
			}
			catch(Exception ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Each OnBrowseFileClick handler writes the picked path into its own text box and leaves
		/// that box unchanged when the dialog is cancelled.
		/// </summary>
		private void OnBrowseFileClickOne(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)minimumText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickTwo(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)termDescriptionText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickThree(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)documentText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickFour(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)stateText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickFive(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)postalCodeText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickSix(object sender, EventArgs e)
		{
		string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)cityText.Textbox).EditValue = path;
			}	
		}

		private void OnBrowseFileClickSeven(object sender, EventArgs e)
		{
			string path = SelectFileName();
			if (!string.Equals(path,string.Empty) )
			{
				((BaseEdit)searchText.Textbox).EditValue = path;
			}	
		}

		/// <summary>
		/// Sets endDate to signedDate plus the month count; for example, 31 January plus 1 month
		/// gives the last day of February, because AddMonths clamps to the month's end. A count of
		/// zero copies the date unchanged, and a negative count moves it backwards.
		/// </summary>
		private void ApplyMonthsToDate(object sender, EventArgs e)
		{
			// Convert.ToDateTime gives DateTime.MinValue for a null EditValue, and Convert.ToInt32
			// gives 0 for null, so empty fields yield MinValue with no month shift.
			DateTime date = Convert.ToDateTime(((BaseEdit)signedDate.DateTime).EditValue);
			int months = Convert.ToInt32(((BaseEdit)discountNumeric.NumericTextBox).EditValue);
			if (months != 0)
			{
				date = date.AddMonths(months);
			}
			((BaseEdit)endDate.DateTime).EditValue = date;
		}

		/// <summary>
		/// Performs the same computation as ApplyMonthsToDate.
		/// </summary>
		private void ApplyMonthsToDateAgain(object sender, EventArgs e)
		{
			DateTime date = Convert.ToDateTime(((BaseEdit)signedDate.DateTime).EditValue);
			int months = Convert.ToInt32(((BaseEdit)discountNumeric.NumericTextBox).EditValue);
			if (months != 0)
			{
				date = date.AddMonths(months);
			}
			((BaseEdit)endDate.DateTime).EditValue = date;
		}

		/// <summary>
		/// Sets effectiveDate to expiryDate plus the count in weightNumeric, with the same
		/// AddMonths clamping and the same handling of a zero count.
		/// </summary>
		private void ApplyMonthsToExpiry(object sender, EventArgs e)
		{
			DateTime date = Convert.ToDateTime(((BaseEdit)expiryDate.DateTime).EditValue);
			int months = Convert.ToInt32(((BaseEdit)weightNumeric.NumericTextBox).EditValue);
			if (months != 0)
			{
				date = date.AddMonths(months);
			}
			((BaseEdit)effectiveDate.DateTime).EditValue = date;
		}

		/// <summary>
		/// Performs the same computation as ApplyMonthsToExpiry.
		/// </summary>
		private void ApplyMonthsToExpiryAgain(object sender, EventArgs e)
		{
			DateTime date = Convert.ToDateTime(((BaseEdit)expiryDate.DateTime).EditValue);
			int months = Convert.ToInt32(((BaseEdit)weightNumeric.NumericTextBox).EditValue);
			if (months != 0)
			{
				date = date.AddMonths(months);
			}
			((BaseEdit)effectiveDate.DateTime).EditValue = date;
		}

		/// <summary>
		/// The chosen key is kept in recordGuid, used to fill the form, and then assigned to the
		/// manager's pr_key so that the manager refers to the same record. Any exception from the
		/// dialog or the loading is caught and not reported.
		/// </summary>
		private void SelectBuilding(object sender, EventArgs e)
		{
			try
			{
				FrmHr_Building_List frm = new FrmHr_Building_List(garreriaMainSystem);
				frm.Owner = MainFormHolder.SharedForm;
				// Nothing changes unless the building list dialog returns OK.
				if (frm.ShowDialog() == DialogResult.OK)
				{
					recordGuid = frm.pr_key;
					LoadDetailsByKey(recordGuid);
					hr_contract_provider_manager.pr_key = recordGuid;
				}
				
			}
			catch (Exception)
			{
			}
		}

		private void HandleEmptyClick(object sender, EventArgs e)
		{

		}

	    #endregion Event Method
	}
}
