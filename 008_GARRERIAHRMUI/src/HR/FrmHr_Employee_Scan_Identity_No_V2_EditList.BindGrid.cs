/*
 * Builds the column layout of the scanned identity-number edit list and then attaches its data to
 * the grid. The grid is first created from DataObject's DataSet, main table and table name. Each
 * field then gets an editor that fits its kind: check, text, number, date, date-time, image,
 * lookup text or multi-column combo. Binding comes last. Combo choices come either from lookup
 * tables held in the same DataSet or from lists built from GARRERIAMain. One block of columns is
 * driven by data: each row of the ListTimeSheet table names a column, and the text of that name
 * decides between a check column and a number column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : FrmDataEditList
    {
        /// <summary>
        /// Reads everything through DataObject and sets up the shared grid field.
        /// DataObject.DataSet has to hold the main table, every lookup table named below and the
        /// ListTimeSheet table before this runs.
        /// </summary>
        public override void BindGrid()
        {
            // Tạo gird
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            #region Bẳng các dòng ở cột
            // The boolean field uses SetCheckHeaderColumn, while the time-sheet flag columns
            // further down use the plain SetCheckColumn, so the two kinds of check column are
            // configured through different calls.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.BooleanField));
            // Every SetTextColumn call in this method passes the same false, false pair. A text
            // column that needs other settings has to change its own call.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CodeField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.FingerIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NameField), false, false);
            // This field is named by the literal "SexNumOrder" rather than a constant of
            // Hr_Employee_Scan_Identity_No_V2, so renaming that column means editing this string
            // by hand. The 0 matches the one passed to the time-sheet number columns and to
            // WPActionHisID.
            grid.SetNumberColumn(DataObject.GetFieldInfo("SexNumOrder"), 0);
            // The sex combo is filled from a list built at bind time from GARRERIAMain, not from a
            // table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.SexField), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // Every date column here passes ExConstants.DEFAULT_DATE_FORMAT, so changing that
            // constant changes all of them at once, including the date-time column at the end.
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.BirthDayField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardCodeField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardCreateAddressField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ParentResidentField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CurrentResidentField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.AddressNoteField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CountryNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ParentResident2Field), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardCreateDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardDeadLineDateField), ExConstants.DEFAULT_DATE_FORMAT);
            // Table-backed combos share one pattern. The lookup table is fetched by name from the
            // same DataSet as the main data, and the third argument names its display column.
            // ComboComType.NameOnly and true are repeated unchanged on every such combo.
            // DataTableCollection's string indexer returns null for an unknown name, so each
            // lookup table must already be loaded. Hr_Nation feeds this combo and three later
            // nationality-style combos.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NationIDField), DataObject.DataSet.Tables[Hr_Nation.TableName], Hr_Nation.ColNation, Hr_Employee_Scan_Identity_No_V2.NationIDField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NationNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ReligionIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ReligionNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.QualifiedIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.QualifiedNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.MajorIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.MajorNameField), false, false);
            // The province combo displays Hr_Province.ColNation. The street-address and
            // company-tax province combos near the end reuse the same table and display column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ProvinceIDField), DataObject.DataSet.Tables[Hr_Province.TableName], Hr_Province.ColNation, Hr_Employee_Scan_Identity_No_V2.ProvinceIDField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ProvinceNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.WebSiteField), false, false);
            // The district and identity-card district combos both read the one Hr_District table,
            // show its District column and pass DistrictField as the fourth argument.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.DistrictIDField), DataObject.DataSet.Tables[Hr_District.TableName], Hr_District.District, Hr_Employee_Scan_Identity_No_V2.DistrictField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardDistrictIDField), DataObject.DataSet.Tables[Hr_District.TableName], Hr_District.District, Hr_Employee_Scan_Identity_No_V2.DistrictField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PlaceWorkField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.DateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeAddressField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeGeneralDateField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodePlaceNameField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeEndDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardGeneralField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardContactResidentField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IdentityCardGeneralDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.UniqueCodeGeneralDateField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.UniqueCodeProvinceNameField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.UniqueCodeDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeGeneralDeadlineField), ExConstants.DEFAULT_DATE_FORMAT);
            // Import status choices come from a list built from GARRERIAMain, the same way as the
            // sex combo.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StatusImportField), Hr_List_Status_Import.GetListStatusImport(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ListFileImportIDField), false, false);
            // This lookup text column passes true. The PersonalTaxCodePlaceID lookup further down
            // leaves that argument out.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.UniqueCodeProvinceIDField), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.BirthPlaceField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.BirthPlaceAddressField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PlaceWorkBirthPlaceField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PlaceWorkBirthPlaceAddressField), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.EndDateField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentAddressField), false, false);
            // The ward combo draws from Hr_Ward and shows its Ward column, with WardIDField as the
            // fourth argument.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.WardIDField), DataObject.DataSet.Tables[Hr_Ward.TableName], Hr_Ward.Ward, Hr_Employee_Scan_Identity_No_V2.WardIDField, ComboComType.NameOnly, true);
            // Hr_Unique_Employee_Code feeds two combos. This one shows its Code column, and the
            // DateApply combo later shows its Date column from the same table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.UniqueCodeField), DataObject.DataSet.Tables[Hr_Unique_Employee_Code.TableName], Hr_Unique_Employee_Code.Code, Hr_Employee_Scan_Identity_No_V2.UniqueCodeField, ComboComType.NameOnly, true);
            // ChiefID choices come from the Hr_Employee table, showing ColCode, so the employee
            // table has to be in the DataSet as well.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ChiefIDField), DataObject.DataSet.Tables[Hr_Employee.TableName], Hr_Employee.ColCode, Hr_Employee_Scan_Identity_No_V2.ChiefIDField, ComboComType.NameOnly, true);
            // Current-residence choices come from Hr_Current_Residence_Status and show its Col1
            // column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CurrentReidenceIDField), DataObject.DataSet.Tables[Hr_Current_Residence_Status.TableName], Hr_Current_Residence_Status.Col1, Hr_Employee_Scan_Identity_No_V2.CurrentReidenceIDField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentContactResidentField), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentNationIDField), DataObject.DataSet.Tables[Hr_Nation.TableName], Hr_Nation.ColNation, Hr_Employee_Scan_Identity_No_V2.ResidentNationIDField, ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StartDateSenOrderField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.EndDateSenOrderField), ExConstants.DEFAULT_DATE_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentContactContactField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PresentAddressField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PresentContactContactField), false, false);
            // The job-title display column is the literal "Name". The company, department and
            // division combos use the Name members of their classes instead.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ChucvuField), DataObject.DataSet.Tables[Hr_Job_Title.TableName], "Name", Hr_Employee_Scan_Identity_No_V2.ChucvuField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NationalityCountryIDField), DataObject.DataSet.Tables[Hr_Nation.TableName], Hr_Nation.ColNation, Hr_Employee_Scan_Identity_No_V2.NationalityCountryIDField, ComboComType.NameOnly, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodePlaceIDField));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentProvinceIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentProvinceField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentProvinceNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentDistrictIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentDistrictField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentDistrictNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentWardIDField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentWardField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ResidentWardNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ParentResidentDetailsField), false, false);
            // Company, department and division each read their own table and show that table's
            // Name column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CongtyField), DataObject.DataSet.Tables[Hr_Company.TableName], Hr_Company.Name, Hr_Employee_Scan_Identity_No_V2.CongtyField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PhongBanField), DataObject.DataSet.Tables[Hr_Department.TableName], Hr_Department.Name, Hr_Employee_Scan_Identity_No_V2.PhongBanField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.BoPhanField), DataObject.DataSet.Tables[Hr_Division.TableName], Hr_Division.Name, Hr_Employee_Scan_Identity_No_V2.BoPhanField, ComboComType.NameOnly, true);
            // This column is looked up by Hr_Division.Name, the same member used as the division
            // combo's display column, rather than by a field of Hr_Employee_Scan_Identity_No_V2.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Division.Name), false, false);
            // MsgError is shown as a plain text column next to the imported data.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.MsgError), false, false);

            // Each row of ListTimeSheet supplies a column name in its first cell, so the count and
            // order of these columns follow that table's rows. With zero rows the loop adds
            // nothing. If no ListTimeSheet table exists, the indexer returns null and reading Rows
            // throws NullReferenceException, so the table must be present even when it is empty.
            foreach (DataRow r in DataObject.DataSet.Tables["ListTimeSheet"].Rows)
            {
                // Any name containing "@D_H_" also contains "@D_", so the first test decides by
                // itself. For example, a row holding "@D_05" or "@D_H_05" becomes a check column,
                // while "OT_05" becomes a number column. string.Contains compares ordinally, so
                // the marker must match exactly, including case.
                if (r[0].ToString().Contains("@D_") || r[0].ToString().Contains("@D_H_"))
                {
                    // The name read from the row goes straight to GetFieldInfo, so it has to match
                    // a field DataObject knows.
                    grid.SetCheckColumn(DataObject.GetFieldInfo(r[0].ToString()));
                }
                else
                {
                    // Names without the marker become number columns, passed the same 0 as
                    // SexNumOrder.
                    grid.SetNumberColumn(DataObject.GetFieldInfo(r[0].ToString()), 0);
                }
            }

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.IsOverTimePolicyNormalField), false, false);
            // FromDate and ToDate are configured as text columns, so DEFAULT_DATE_FORMAT is not
            // applied to them here, unlike the date columns above.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.FromDateField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ToDateField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.FromDateField), false, false);
            // WPActionHisID is set as a number column, while WPActionHis below is text.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.WPActionHisIDField), 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NationalityIDField), DataObject.DataSet.Tables[Hr_Nation.TableName], Hr_Nation.ColNation, Hr_Employee_Scan_Identity_No_V2.NationalityIDField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.WPActionHisField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.WPProposedField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.FingerFullNameField), false, false);
            // The street-address and company-tax province combos pass ProvinceIDField as the
            // fourth argument, the same field the main province combo uses.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StreetAddressContactProvinceIDField), DataObject.DataSet.Tables[Hr_Province.TableName], Hr_Province.ColNation, Hr_Employee_Scan_Identity_No_V2.ProvinceIDField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CompanyTaxCompanyProvinceField), DataObject.DataSet.Tables[Hr_Province.TableName], Hr_Province.ColNation, Hr_Employee_Scan_Identity_No_V2.ProvinceIDField, ComboComType.NameOnly, true);
            // These two district combos show Hr_District.Col1, not the District column used by the
            // earlier district combos, though both read the same table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StreetAddressContactDistrictIDField), DataObject.DataSet.Tables[Hr_District.TableName], Hr_District.Col1, Hr_Employee_Scan_Identity_No_V2.DistrictField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CompanyTaxCompanyDistrictField), DataObject.DataSet.Tables[Hr_District.TableName], Hr_District.Col1, Hr_Employee_Scan_Identity_No_V2.DistrictField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StreetAddressContactTypeNameField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.StreetAddressContactAddressField), false, false);
            // Bank-account choices come from Bank_Account_List and show colBankAccNameEn, so that
            // table must also be in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CompanyTaxCompanyBankAccountField), DataObject.DataSet.Tables[Bank_Account_List.TableName], Bank_Account_List.colBankAccNameEn, Hr_Employee_Scan_Identity_No_V2.CompanyTaxCompanyBankAccountField, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.DateApplyField), DataObject.DataSet.Tables[Hr_Unique_Employee_Code.TableName], Hr_Unique_Employee_Code.Date, Hr_Employee_Scan_Identity_No_V2.DateApplyField, ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NameOnCardField), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.CompanyEmailField), false, false);
            // PictureSizeMode.Zoom.ToString() yields the enum's name, "Zoom", so SetImageColumn
            // receives the size mode as a string rather than as the enum value.
            grid.SetImageColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.ImageField), PictureSizeMode.Zoom.ToString(), 100);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.NameCardLetterField), false, false);
            // This is the only date-time column, yet it is given the same DEFAULT_DATE_FORMAT as
            // the plain date columns.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Employee_Scan_Identity_No_V2.PersonalTaxCodeGeneralDateTimeNewField), ExConstants.DEFAULT_DATE_FORMAT);
            #endregion

            // Gắn dữ liệu
            grid.BindData();
        }

    }

}
