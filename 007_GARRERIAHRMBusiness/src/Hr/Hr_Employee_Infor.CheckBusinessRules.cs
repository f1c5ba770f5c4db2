/*
 * Validates and normalizes each added or modified employee row before saving, as an override of
 * the base business-rule check. For each changed row it cleans names, ID and phone fields, fills
 * temporary-address fields from the home ones, and derives first/last name, anniversary year and
 * position title. It then throws a GARRERIAException at the first failing check: ID format, an ID
 * already held by another employee, a blacklist hit, an age under the configured years, or
 * non-numeric counts. It also builds two composed address texts per row, each in original and
 * converted form. Every exception carries the row's position in DataTable.Rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Common;
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        #region Override methods
        
        /// <summary>
        /// Unchanged and deleted rows are passed over, but every row still advances the position
        /// counter, so error positions match DataTable.Rows.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (this.GARRERIAMain.Customer == GARRERIACustomer.Tellarix)
            {
               
                // For one customer IsCheckId is cleared before base.CheckBusinessRules runs, so
                // any base check that reads the flag already sees false; moving this below the
                // base call would change what the base check does.
                this.IsCheckId = false;
            }
                base.CheckBusinessRules();
            // Both system variables are read once for the whole loop; Convert throws if either
            // value cannot be converted, before any row is touched.
            bool isNamecorrect = Convert.ToBoolean(this.GARRERIAMain.SystemVars[GARRERIASystemVariable.TUDONGSUAHOTEN]);
            int sonamlamviec= Convert.ToInt32(this.GARRERIAMain.SystemVars[GARRERIASystemVariable.SoNamLaMViec]);
            // The server clock is the reference for the age check, while UpdatedDate below takes
            // the local clock.
            DateTime datenow = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            DataRow drExist = null;
            // Zero-based position of the current row in DataTable.Rows, passed to every exception
            // so the caller can point at the failing row.
            int index = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {                
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    if (dr.RowState == DataRowState.Modified)
                        dr["UpdatedDate"] = System.DateTime.Now;
                    // Cleaning of names, ID and phones runs only for new rows; rows changed after
                    // load keep their text as typed.
                    if (dr.RowState == DataRowState.Added)
                    {
                        // With the name setting on, one customer gets names only trimmed, while
                        // every other customer gets them trimmed and passed through
                        // CorrectFullName.
                        if(isNamecorrect)
                        {
                            if (this.GARRERIAMain.Customer == GARRERIACustomer.Tellarix)
                            {
                                dr["EmployeeName"] = dr["EmployeeName"].ToString().Trim();
                                dr["CollaboratorName"] = dr["CollaboratorName"].ToString().Trim();
                            }
                            else
                            {
                                dr["EmployeeName"]
                                                    = GARRERIA.Base.Utilities.Functions.CorrectFullName(dr["EmployeeName"].ToString().Trim());
                                dr["CollaboratorName"]
                                                    = GARRERIA.Base.Utilities.Functions.CorrectFullName(dr["CollaboratorName"].ToString().Trim());
                            }
                        }                        
                        // The name is split after cleaning, so the first and last name columns
                        // reflect the corrected full name.
                        string strName = dr["EmployeeName"].ToString();
                        string First_Name = string.Empty;
                        string Last_Name = string.Empty;
                        GARRERIA.Base.Utilities.Functions.Split_First_Last_Name(strName, out First_Name, out Last_Name);
                        dr["Hr_First_Name"] = First_Name;
                        dr["Hr_Last_Name"] = Last_Name;
                        // Dots are stripped before the format check further down, so an ID typed
                        // as "123.456" is checked and stored as "123456".
                        dr["IDNO"] = dr["IDNO"].ToString().Replace(".", "");
                        dr["HomeTelephone"] = dr["HomeTelephone"].ToString().Replace(".", "");
                        dr["Mobile"] = dr["Mobile"].ToString().Replace(".", "");

                        // Empty or whitespace-only temporary address, province and district fall
                        // back to the home values, so later composition of the temporary address
                        // always has a source when the home values exist.
                        if (string.IsNullOrWhiteSpace(dr["AdressTemp"].ToString()))
                        {
                            dr["AdressTemp"] = dr["AddressHome"];
                        }
                        if (string.IsNullOrWhiteSpace(dr["ProvinceIDTemp"].ToString()))
                        {
                            dr["ProvinceIDTemp"] = dr["ProvinceID"];
                        }
                        if (string.IsNullOrWhiteSpace(dr["DistrictIDTemp"].ToString()))
                        {
                            dr["DistrictIDTemp"] = dr["DistrictID"];
                        }
                        dr.EndEdit();
                    }
                    // A new row keeps the Added state after the edits above, so only rows changed
                    // since load reach this block; they get the name split again but no other
                    // cleaning.
                    if (dr.RowState == DataRowState.Modified)
                    {
                        string First_Name = string.Empty;
                        string Last_Name = string.Empty;
                        GARRERIA.Base.Utilities.Functions.Split_First_Last_Name(dr["EmployeeName"].ToString(), out First_Name, out Last_Name);
                        dr["Hr_First_Name"] = First_Name;
                        dr["Hr_Last_Name"] = Last_Name;
                    }
                    // An empty IDNO skips both the format and the duplicate check.
                    if (!string.IsNullOrEmpty(dr["IDNO"].ToString()))
                    {
                        if (!Functions.Is_Identity(GARRERIAMain, dr["IDNO"].ToString()))
                        {
                            //CHeck định dạng của Identity
                            throw new GARRERIAException(null, "DINHDANGCMND", this.TableName, "IDNO",
                                                index, "'" + dr["IDNO"].ToString() + "'");
                        }
                    }

                    if (!string.IsNullOrEmpty(dr["IDNO"].ToString()))
                    {
                        // CheckIdentityNoDuplycate looks for the same IDNO across the dataset and
                        // table and returns the matching row through drExist.
                        if (CheckIdentityNoDuplycate(this.GARRERIAMain, dr["EmployeeID"].ToString(),dr["IDNO"].ToString(),
                                                this.DataSet, this.DataTable, out drExist))
                        {
                            // A match with the same EmployeeID is the row finding itself and is
                            // allowed; only a different employee holding the ID raises the error.
                            if (dr["EmployeeID"].ToString().CompareTo(drExist["EmployeeID"].ToString()) != 0)
                            {
                                // Ten of the fourteen slots are filled; String.Concat treats the
                                // null slots as empty, so the message is just the ten pieces
                                // joined.
                                string[] lst = new string[14];
                                lst[0] = this.GARRERIAMain.ResourceManager.GetLocalizedText("DUPLYCATEFOUND","vi-VN");
                                lst[1] = this.GARRERIAMain.TableManager.GetTableMessage(this.TableName);
                                lst[2] = dr["EmployeeID"].ToString();
                                lst[3] = ":";
                                lst[4] = drExist["EmployeeID"].ToString();
                                lst[5] = "(";
                                lst[6] = this.GARRERIAMain.ResourceManager.GetString("203");
                                lst[7] = ":";
                                lst[8] = dr["IDNO"].ToString();
                                lst[9] = ")";


                                String existMessage = String.Concat(lst);
                                throw new GARRERIAException(null, "DUPLYCATEFOUND", this.TableName, "EmployeeID", index, existMessage);
                            }
                        }
                    }

                    // The blacklist lookup runs for every changed row whatever IDNO holds; any
                    // non-empty result stops the save with the row's ID and name in the message.
                    if (!string.IsNullOrEmpty(Hr_Employee_BlackList.CheckEmployeeBlackList(this.GARRERIAMain, dr["IDNO"].ToString())))
                    {

                        string[] lst = new string[14];
                        lst[0] = this.GARRERIAMain.ResourceManager.GetLocalizedText("DUPLYCATEFOUND", "vi-VN");
                        lst[1] = this.GARRERIAMain.ResourceManager.GetString("BLACKLIST");
                        lst[2] = dr["EmployeeID"].ToString();
                        lst[3] = ":";
                        lst[4] = dr["EmployeeName"].ToString();
                        lst[5] = "(";
                        lst[6] = this.GARRERIAMain.ResourceManager.GetString("DAICOBLACKLIST");
                        lst[7] = ":";
                        lst[8] = dr["IDNO"].ToString();
                        lst[9] = ")";
                        String existMessage = String.Concat(lst);
                        throw new GARRERIAException(null, "DAICOBLACKLIST", this.TableName, "EmployeeID", index, existMessage);
                    }





                    // A DOB that parses sets AnnivYear to its year; a value that does not parse
                    // leaves AnnivYear as it was.
                    if (dr["DOB"] != null && dr["DOB"] != DBNull.Value )
                    {
                        DateTime dt;
                        if (DateTime.TryParse(dr["DOB"].ToString(), out dt))
                        {
                            dr["AnnivYear"] = dt.Year;
                            dr.EndEdit();
                        }
                    }
                    // Only when Hr_DepFunction is loaded with a single-column key can the row's
                    // DepFunctionID be looked up directly with Rows.Find.
                    if (this.DataSet.Tables["Hr_DepFunction"] != null)
                    {
                        if (this.DataSet.Tables["Hr_DepFunction"].PrimaryKey.Count() == 1)
                        {
                            DataRow drDepFunCT = this.DataSet.Tables["Hr_DepFunction"]
                                                          .Rows.Find(dr["DepFunctionID"].ToString());
                            if (drDepFunCT != null)
                            {
                                string strPostion
                                    = drDepFunCT["DepFunctionTitle"].ToString();
                                if (!string.IsNullOrEmpty(strPostion))
                                {
                                    // The title from Hr_DepFunction overwrites the row's own title
                                    // when it is non-empty and differs, so the stored title
                                    // follows the function table.
                                    if (!string.Equals(strPostion, dr["DepFunctionTitle"].ToString()))
                                    {
                                        dr["DepFunctionTitle"] = strPostion;
                                        dr.EndEdit();
                                    }
                                }
                            }
                        }
                    }
                    
                    // Age and numeric checks run only when check_businessRule is set.
                    if(check_businessRule)
                    {
                        if (!string.IsNullOrEmpty(dr["DOB"].ToString()))
                        {

                            DateTime day = DateTime.Now;
                            try
                            {
                                // The cutoff is today's server date moved back sonamlamviec years.
                                // If today is the 29th of February and the target year is not a
                                // leap year, the constructor throws and the catch retries with the
                                // 28th.
                                day = new DateTime(datenow.Year - sonamlamviec, datenow.Month, datenow.Day);
                            }
                            catch
                            {
                                day = new DateTime(datenow.Year - sonamlamviec, datenow.Month, datenow.Day-1);
                            }
                            DateTime NS = Convert.ToDateTime(dr["DOB"]);
                            // A DOB later than the cutoff means the person is under sonamlamviec
                            // years old; for example, with 18 years any birth date after the
                            // cutoff is rejected.
                            if (day.CompareTo(NS) < 0)
                                throw new GARRERIAException(null, "NAMSINHNHOHON", this.TableName,
                                            "DOB", index);
                            

                        }
                        // FamilyAllownNo and OTLimit may stay empty, but any text in them must
                        // pass IsNumber.
                        if (!string.IsNullOrEmpty(dr["FamilyAllownNo"].ToString()))
                        {
                            if(!IsNumber(dr["FamilyAllownNo"].ToString()))
                            {
                                throw new GARRERIAException(null, "NHAPALSON", this.TableName,
                                          "FamilyAllownNo", index);
                            }

                        }
                        if (!string.IsNullOrEmpty(dr["OTLimit"].ToString()))
                        {
                            if(!IsNumber(dr["OTLimit"].ToString()))
                            {
                                throw new GARRERIAException(null, "NHAPOTLIMITLASO", this.TableName,
                                          "OTLimit", index);
                            }
                        }
                    }

                    // Any time of day on EducatedDate is dropped; the row is written only when the
                    // stored value actually had a time part.
                    DateTime datee = Convert.ToDateTime(dr["EducatedDate"]);
                    datee = datee.Date;
                    if (datee.CompareTo(Convert.ToDateTime(dr["EducatedDate"])) != 0)
                    {
                        dr["EducatedDate"] = Convert.ToDateTime(dr["EducatedDate"]).Date;
                        dr.EndEdit();
                    }
                    // The first composed text starts from BirthPlace and adds commune, district
                    // and province names, building an original-language string and a converted one
                    // side by side.
                    string[] lst1 = new string [2];
                    string valueVN = string.Empty; ;
                    string value_vi = string.Empty;
                    value_vi = dr["BirthPlace"].ToString();                    
                    valueVN = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dr["BirthPlace"].ToString());
                    if (!string.IsNullOrEmpty(dr["BirthPlace"].ToString()))
                    {
                        value_vi = value_vi + ", ";
                        valueVN = valueVN + ", ";
                    }
                    //ThuongTru
                    if (!string.IsNullOrEmpty(dr["AddressHome"].ToString().Trim()))
                    {

                        // Each lookup result is split on "; "; with two or more parts the first
                        // goes to the original string and the second to the converted one, and a
                        // result with fewer parts adds nothing.
                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_Communes_Name(GARRERIAMain, dr["AddressHome"].ToString().Trim()), "; ");

                        if (lst1.Count() > 1)
                        {
                            value_vi = value_vi + lst1[0] + ", ";
                            valueVN = valueVN + lst1[1] + ", ";
                        }
                    }
                    if (!string.IsNullOrEmpty(dr["DistrictName"].ToString().Trim()))
                    {

                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_District_Name(GARRERIAMain, dr["DistrictName"].ToString().Trim()), "; ");
                        if (lst1.Count() > 1)
                        {
                            value_vi = value_vi + lst1[0] + ", ";
                            valueVN = valueVN + lst1[1] + ", ";
                        }
                    }

                    if (!string.IsNullOrEmpty(dr["Provincename"].ToString().Trim()))
                    {


                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_Provinces_Name(GARRERIAMain, dr["Provincename"].ToString().Trim()), "; ");
                        if (lst1.Count() > 1)
                        {
                            // The province is appended last with no trailing separator, so a full
                            // chain reads "place, commune, district, province".
                            value_vi = value_vi + lst1[0];
                            valueVN = valueVN + lst1[1];
                        }

                    }
                    // Length above 2 filters out results with too little content; with all inputs
                    // empty the string stays "" and the column is left unchanged, while a
                    // BirthPlace of "A" alone gives "A, " (length 3) and is written.
                    if (value_vi.Length > 2)
                    {
                        dr["BirthplaceHomeV"] = value_vi;        
                    }
                    if (valueVN.Length > 2)
                    {
                        dr["BirthplaceHomeE"] = valueVN;
                    }

                    // The second composed text repeats the same steps for the temporary address,
                    // starting from AddressHome and looking up AdressTemp, DistrictTemp and
                    // ProvenceTemp, and goes to AddressTempV and AddressTempE.
                    value_vi = dr["AddressHome"].ToString();
                    valueVN = GARRERIA.Base.Utilities.Functions.ConvertStringVNtoEN(dr["AddressHome"].ToString());
                    if (!string.IsNullOrEmpty(dr["AddressHome"].ToString()))
                    {
                        value_vi = value_vi + ", ";
                        valueVN = valueVN + ", ";
                    }
                    //tam chu
                    if (!string.IsNullOrEmpty(dr["AdressTemp"].ToString().Trim()))
                    {

                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_Communes_Name(GARRERIAMain, dr["AdressTemp"].ToString().Trim()), "; ");

                        if (lst1.Count() > 1)
                        {
                            value_vi = value_vi + lst1[0] + ", ";
                            valueVN = valueVN + lst1[1] + ", ";
                        }
                    }
                    if (!string.IsNullOrEmpty(dr["DistrictTemp"].ToString().Trim()))
                    {

                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_District_Name(GARRERIAMain, dr["DistrictTemp"].ToString().Trim()), "; ");
                        if (lst1.Count() > 1)
                        {
                            value_vi = value_vi + lst1[0] + ", ";
                            valueVN = valueVN + lst1[1] + ", ";
                        }
                    }

                    if (!string.IsNullOrEmpty(dr["ProvenceTemp"].ToString()))
                    {
                        lst1 = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(
                        GARRERIA.IIBusiness.HR.Hr_Employee_Infor.Get_Provinces_Name(GARRERIAMain, dr["ProvenceTemp"].ToString()), "; ");
                        if (lst1.Count() > 1)
                        {
                            value_vi = value_vi + lst1[0];
                            valueVN = valueVN + lst1[1];
                        }

                    }
                    if (value_vi.Length > 2)
                    {
                        dr["AddressTempV"] = value_vi;
                    }
                    if (valueVN.Length > 2)
                    {
                        dr["AddressTempE"] = valueVN;
                    }
                }
                // Incremented for every row, skipped ones included, so the position stays aligned
                // with DataTable.Rows.
                index += 1;
            }
        }
        #endregion
    }
}
