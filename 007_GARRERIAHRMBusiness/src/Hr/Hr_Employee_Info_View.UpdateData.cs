/*
 * Saves employee rows from this view after filling in and checking them, then records each
 * employee's identity card, passport and work permit numbers through a stored procedure.
 * UpdateData walks every row of DataTable. For each added or modified row it builds the birth
 * place and place of origin text from lookup names, checks the identity number's format,
 * uniqueness and blacklist status, and derives BirthYear. Each non-empty document number becomes a
 * row in a local Hr_Employee_Identity table. Only after every row passes does base.UpdateData save
 * the main table. The staged document rows are then split by type into comma-joined lists, sent in
 * up to three calls to SP_IU_DM_EMPLOYEE_ID_TYPE, and followed by an employee sync call.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.HR
{
    // This is business class : Used for working with database
    public partial class Hr_Employee_Info_View : ObjectBase
    {
        /// <summary>
        /// All derived columns are filled and all checks run before any write, so the first failing
        /// row throws a GARRERIAException and nothing is saved. The base save comes next, and only
        /// after it returns are the document lists sent and the sync call made.
        /// </summary>
        public override void UpdateData()
        {
            // Staging table for the identity, passport and work permit rows built in the loop. Its
            // rows are later flattened into stored procedure parameters rather than saved through
            // this object here.
            Hr_Employee_Identity _identity = new Hr_Employee_Identity(GARRERIAMain, GARRERIAMain.CustomField.IsCustomAppPartner);
            // Zero-based position of the current row in DataTable. It is raised for every row,
            // changed or not, so the row number carried by an exception matches the row's place in
            // the table.
            int crow = 0;
            // Receives the matching row found by the duplicate identity number check.
            DataRow dr_check = null;
            // IsCheckId is switched on only for this customer; this method does not read it
            // itself.
            if ((int)GARRERIAMain.Customer == GARRERIA.Base.Systems.Modules.CustomerConstants.Ixderel)
            {
                this.IsCheckId = true;
            }
            foreach (DataRow dr in this.DataTable.Rows)
            {
                try
                {

                    // Unchanged and deleted rows are skipped: they get no derived text, no checks
                    // and no staged document rows, though crow still counts them.
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        
                        string[] address = new string[4];
                        string addressen = "";
                        string addressvn = "";
                        
                        // Birth place text is composed only when BirthPlace is empty, so a value
                        // already present in the row is left alone.
                        if(string.IsNullOrEmpty(dr["BirthPlace"].ToString()))
                        {
                            addressvn = dr["BirthPlaceNew"].ToString();
                            addressen = Functions.ConvertStringVNtoEN(dr["BirthPlaceNew"].ToString());                            

                            // The separator is appended only when the free text is present, so an
                            // empty BirthPlaceNew does not make the result start with " - ".
                            if (Functions.NVL(dr["BirthPlaceNew"].ToString(), "") != "")
                            {
                                addressvn = dr["BirthPlaceNew"].ToString() + " - ";
                                addressen = Functions.ConvertStringVNtoEN(dr["BirthPlaceNew"].ToString()) + " - ";
                            }

                            // Each lookup result is split on commas. Part 0 is appended to the
                            // Vietnamese text and part 1 to the English text, in the order
                            // commune, district, province.
                            if (Functions.NVL(dr["BirthCommuneIDNew"].ToString(), "") != "")
                            {
                                // Only the first two parts of the split lookup name are read; an
                                // empty split array skips the part entirely.
                                address = Functions.ParseStringbySymbol(Get_Communes_Name(dr["BirthCommuneIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0] + " - ";
                                    addressen = addressen + address[1] + " - ";
                                }
                            }
                            if (Functions.NVL(dr["BirthDistrictIDNew"].ToString(), "") != "")
                            {
                                address = Functions.ParseStringbySymbol(Get_District_Name(dr["BirthDistrictIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0] + " - ";
                                    addressen = addressen + address[1] + " - ";
                                }
                            }
                            // Province is appended without a trailing separator. Example:
                            // BirthPlaceNew "X", commune "A,B", district "C,D" and province "E,F"
                            // give BirthPlace "X - A - C - E", and BirthPlaceEN is the converted X
                            // followed by " - B - D - F".
                            if (Functions.NVL(dr["BirthProvincesIDNew"].ToString(), "") != "")
                            {
                                address = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["BirthProvincesIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0];
                                    addressen = addressen + address[1];
                                }

                            }

                            // Each column is written only when something was composed, so if every
                            // source is empty, BirthPlace and BirthPlaceEN keep their current
                            // values.
                            if (addressvn.Length > 0)
                            {
                                dr["BirthPlace"] = addressvn;
                            }
                            if (addressen.Length > 0)
                            {
                                dr["BirthPlaceEN"] = addressen;
                            }
                        }


                        // Same composition as the birth place, reading the origin free text and
                        // the commune, district and province IDs, and writing PlaceOfOrigin and
                        // PlaceOfOriginEN only when they are empty.
                        if (string.IsNullOrEmpty(dr["PlaceOfOrigin"].ToString()))
                        {
                            addressvn = dr["PlaceOfOriginNew"].ToString();
                            addressen = Functions.ConvertStringVNtoEN(dr["PlaceOfOriginNew"].ToString());

                            if (Functions.NVL(dr["PlaceOfOriginNew"].ToString(), "") != "")
                            {
                                addressvn = dr["PlaceOfOriginNew"].ToString() + " - ";
                                addressen = Functions.ConvertStringVNtoEN(dr["PlaceOfOriginNew"].ToString()) + " - ";
                            }

                            if (Functions.NVL(dr["OriginalCommuneIDNew"].ToString(), "") != "")
                            {
                                address = Functions.ParseStringbySymbol(Get_Communes_Name(dr["OriginalCommuneIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0] + " - ";
                                    addressen = addressen + address[1] + " - ";
                                }
                            }
                            if (Functions.NVL(dr["OriginalDistricIDNew"].ToString(), "") != "")
                            {
                                address = Functions.ParseStringbySymbol(Get_District_Name(dr["OriginalDistricIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0] + " - ";
                                    addressen = addressen + address[1] + " - ";
                                }
                            }
                            if (Functions.NVL(dr["OriginalProvincesIDNew"].ToString(), "") != "")
                            {
                                address = Functions.ParseStringbySymbol(Get_Provinces_Name(dr["OriginalProvincesIDNew"].ToString()), ",");
                                if (address.Count() > 0)
                                {
                                    addressvn = addressvn + address[0];
                                    addressen = addressen + address[1];
                                }
                            }
                            if (addressvn.Length > 0)
                            {
                                dr["PlaceOfOrigin"] = addressvn;
                            }
                            if (addressen.Length > 0)
                            {
                                dr["PlaceOfOriginEN"] = addressen;
                            }
                        }


                        // An empty identity number skips the format and duplicate checks. A
                        // non-empty one that fails Functions.Is_Identity stops the whole save with
                        // a Not_Valid error on IdentityNo at row crow.
                        if (Functions.NVL(dr["IdentityNo"].ToString(), "") != "")
                        {
                            if (!Functions.Is_Identity(GARRERIAMain, dr["IdentityNo"].ToString()))
                            {
                                throw new GARRERIAException(null, "Số chứng minh thư %1 không hợp lệ", base.TableName, "IdentityNo", crow, "Not_Valid");
                            }
                        }
                        if (Functions.NVL(dr["IdentityNo"].ToString(), "") != "")
                        {
                            // The check receives this object's DataSet and DataTable as well as
                            // the employee ID, and returns the matching row in dr_check. A match
                            // that belongs to the same employee is not treated as a duplicate, so
                            // re-saving an employee's own number passes.
                            if (Hr_Employee_Infor.CheckIdentityNoDuplycate(GARRERIAMain, dr["EmployeeID"].ToString(), dr["IdentityNo"].ToString(), base.DataSet, base.DataTable, out dr_check))
                            {
                                if (dr_check["EmployeeID"].ToString() != dr["EmployeeID"].ToString())
                                {
                                    // Eight parts are joined in order: the localized "At row", a
                                    // space, this employee ID, " - ", the other employee ID, a
                                    // line break, the localized template, then the identity
                                    // number. The template's %1, %2 and %3 markers are not
                                    // replaced here.
                                    string[] message = new string[8];
                                    message[0] = GARRERIAMain.ResourceManager.GetLocalizedText("Tại hàng", "At row");
                                    message[1] = " ";
                                    message[2] = dr["EmployeeID"].ToString();
                                    message[3] = " - ";
                                    message[4] = dr_check["EmployeeID"].ToString();
                                    message[5] = "\r\n";
                                    message[6] = GARRERIAMain.ResourceManager.GetLocalizedText("Trùng số CMT %1 với mã nhân viên %2 tại hàng %3", "Duplicate ID %1 with employee ID  %2 at row %3");
                                    message[7] = dr["IdentityNo"].ToString();


                                    string strMess = string.Concat(message);
                                    // The error is attached to the EmployeeID column at row crow
                                    // and carries the composed text.
                                    throw new GARRERIAException(null, "Trùng số CMT %1 với mã nhân viên %2 tại hàng %3", base.TableName, "EmployeeID", crow, strMess);


                                }
                            }
                        }
                        // The blacklist lookup runs on every changed row, including one whose
                        // identity number is empty. Any non-empty result stops the save. The
                        // message has the same shape as the duplicate one, with the employee name
                        // in place of the other employee ID.
                        if (Functions.NVL(Hr_Employee_BlackList.CheckEmployeeBlackList(GARRERIAMain, dr["IdentityNo"].ToString()),"")!="")
                        {
                            string[] messages = new string[8];
                            messages[0] = GARRERIAMain.ResourceManager.GetLocalizedText("Tại hàng", "At row");
                            messages[1] = " ";
                            messages[2] = dr["EmployeeID"].ToString();
                            messages[3] = " - ";
                            messages[4] = dr["EmployeeName"].ToString();
                            messages[5] = "\r\n";
                            messages[6] = GARRERIAMain.ResourceManager.GetLocalizedText("Số CMT % 1 nằm tronh Blacklist", "ID No % 1 is in Blacklist");
                            messages[7] = dr["IdentityNo"].ToString();

                           

                            string strMess = string.Concat(messages);
                            throw new GARRERIAException(null, "Số CMT % 1 nằm tronh Blacklist", base.TableName, "EmployeeID", crow, strMess);

                           
                        }

                        //Valid Birthday
                        if (dr["BirthDate"] != null)
                        {
                            // BirthYear is set only from a BirthDate value that is present and
                            // parses. Otherwise the row's existing BirthYear stays. The value is
                            // read back through ToString, and both ToString and TryParse use the
                            // current culture.
                            if (dr["BirthDate"] != DBNull.Value)
                            {
                                DateTime dt;
                                if(DateTime.TryParse(dr["BirthDate"].ToString(),out dt))
                                    dr["BirthYear"] = dt.Year;
                            }
                        }
                        // Ends any pending edit on the row so the values assigned above are in
                        // place before the base save.
                        dr.EndEdit();

                        // One staging row is added per non-empty document number, so a single
                        // employee can add up to three rows: identity, passport and work permit.
                        if (Functions.NVL(dr["IdentityNo"].ToString(), "") != "" || Functions.NVL(dr["PassportNo"].ToString(), "") != "" || Functions.NVL(dr["PersonalWorkPermitNo"].ToString(), "") != "")
                        {
                            if (Functions.NVL(dr["IdentityNo"].ToString(), "") != "")
                            {
                                DataRow newrow = _identity.DataTable.NewRow();
                                // Each staging row gets a fresh GUID key.
                                newrow["IDNo"] = Guid.NewGuid();
                                newrow["EmployeeID"] = dr["EmployeeID"];
                                newrow["IdentityType"] = Hr_Employee_Identity_Type.IDENTITY;
                                newrow["No"] = dr["IdentityNo"];
                                newrow["IssuedDate"] = dr["IdentityIssuedDate"];
                                // ValidUntil is the issue date plus 15 years. With
                                // DateTime.AddYears, a 29 February issue date lands on 28 February
                                // when the target year is not a leap year. Without an issue date,
                                // ValidUntil is not assigned.
                                if (Functions.NVL(dr["IdentityIssuedDate"].ToString(), "") != "")
                                    newrow["ValidUntil"] = Convert.ToDateTime(dr["IdentityIssuedDate"]).AddYears(15);
                                newrow["IssuedBy"] = dr["IdentityIssuedPlace"];
                                // Only identity cards carry a country, from the nationality name,
                                // and a place, from NoteIdentity. Passport and work permit rows
                                // get empty strings for both.
                                newrow["Country"] = dr["NationalityName"];
                                newrow["Place"] = dr["NoteIdentity"];
                                newrow["RegionCode"] = string.Empty;
                                newrow["CreatedBy"] = GARRERIAMain.UserInfo.UserID;
                                _identity.DataTable.Rows.Add(newrow);
                            }

                            if (Functions.NVL(dr["PassportNo"].ToString(), "") != "")
                            {
                                DataRow newrow = _identity.DataTable.NewRow();
                                newrow["IDNo"] = Guid.NewGuid();
                                newrow["EmployeeID"] = dr["EmployeeID"];
                                newrow["IdentityType"] = Hr_Employee_Identity_Type.PASSPORT;
                                newrow["No"] = dr["PassportNo"];
                                newrow["IssuedDate"] = dr["PassportIssuedDate"];
                                // Passport validity is copied from PassportDateExpired rather than
                                // derived, and the passport row is the only type that takes a
                                // region code from the employee row.
                                newrow["ValidUntil"] = dr["PassportDateExpired"];
                                newrow["IssuedBy"] = dr["IssuedPlacePP"];
                                newrow["Country"] = string.Empty;
                                newrow["Place"] = string.Empty;
                                newrow["RegionCode"] = dr["RegionCodePP"];
                                newrow["CreatedBy"] = GARRERIAMain.UserInfo.UserID;
                                _identity.DataTable.Rows.Add(newrow);
                            }
                            if (Functions.NVL(dr["PersonalWorkPermitNo"].ToString(), "") != "")
                            {
                                DataRow newrow = _identity.DataTable.NewRow();
                                newrow["IDNo"] = Guid.NewGuid();
                                newrow["EmployeeID"] = dr["EmployeeID"];
                                newrow["IdentityType"] = Hr_Employee_Identity_Type.WORK_PERMIT;
                                newrow["No"] = dr["PersonalWorkPermitNo"];
                                newrow["IssuedDate"] = dr["PersonalWorkPermitIssuedDate"];
                                // Work permit validity is copied from PersonalWorkPermitExpired;
                                // country, place and region code stay empty.
                                newrow["ValidUntil"] = dr["PersonalWorkPermitExpired"];
                                newrow["IssuedBy"] = dr["PersonalWorkPermitIssuedPlace"];
                                newrow["Country"] = string.Empty;
                                newrow["Place"] = string.Empty;
                                newrow["RegionCode"] = string.Empty;
                                newrow["CreatedBy"] = GARRERIAMain.UserInfo.UserID;
                                _identity.DataTable.Rows.Add(newrow);
                            }

                        }
                    }
                    crow = crow + 1;
                }
                catch (GARRERIAException)
                {
                    // Validation errors pass on unchanged, so the first failing row ends the
                    // method before base.UpdateData runs.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is also rethrown with its original stack trace, with the
                    // same effect of skipping the save.
                    throw;
                }
            }
            // Saves the main table only after every row has passed. The document calls below run
            // only once this save has returned.
            base.UpdateData();
            try
            {

                // Each document type has its own set of lists, one per stored procedure parameter.
                // Every staging row appends ",value" to each list of its type, which keeps the
                // lists aligned by position. The leading comma is dropped with Substring(1) when
                // the parameters are set.
                string idEmployees = "";
                string idTypes = "";
                string idNos = "";
                string idIssuedDates = "";
                string idValidUntils = "";
                string idIssuedBys = "";
                string idCountries = "";
                string idPlaces = "";
                string idRegionCodes = "";
                string idStatuses = "";
                string idCreatedBys = "";
                string ppEmployees = "";
                string ppTypes = "";
                string ppNos = "";
                string ppIssuedDates = "";
                string ppValidUntils = "";
                string ppIssuedBys = "";
                string ppCountries = "";
                string ppPlaces = "";
                string ppRegionCodes = "";
                string ppStatuses = "";
                string ppCreatedBys = "";
                string wpEmployees = "";
                string wpTypes = "";
                string wpNos = "";
                string wpIssuedDates = "";
                string wpValidUntils = "";
                string wpIssuedBys = "";
                string wpCountries = "";
                string wpPlaces = "";
                string wpRegionCodes = "";
                string wpStatuses = "";
                string wpCreatedBys = "";

                // Example: identity rows for employees E1 and E2 build idEmployees ",E1,E2" and
                // idStatuses ",1,1", which are sent as "E1,E2" and "1,1".
                foreach (DataRow dr in _identity.DataTable.Rows)
                {
                    if (dr["IdentityType"].ToString().Equals(Hr_Employee_Identity_Type.IDENTITY))
                    {
                        idEmployees = idEmployees + "," + dr["EmployeeID"].ToString();
                        idTypes = idTypes + "," + dr["IdentityType"].ToString();
                        idNos = idNos + "," + dr["No"].ToString();
                        // Dates are formatted as yyyy-MM-dd. A missing date becomes an empty
                        // entry, so the list still keeps one slot per row.
                        idIssuedDates = idIssuedDates + "," + (Functions.NVL(dr["IssuedDate"].ToString(), "") != "" ? Convert.ToDateTime(dr["IssuedDate"]).ToString("yyyy-MM-dd") : "");
                        idValidUntils = idValidUntils + "," + (Functions.NVL(dr["ValidUntil"].ToString(), "") != "" ? Convert.ToDateTime(dr["ValidUntil"]).ToString("yyyy-MM-dd") : "");
                        idIssuedBys = idIssuedBys + "," + dr["IssuedBy"].ToString();
                        idCountries = idCountries + "," + dr["Country"].ToString();
                        idPlaces = idPlaces + "," + dr["Place"].ToString();
                        // For identity cards, the region code is always sent empty and the status
                        // is always 1. CreatedBy feeds the modified-by parameter.
                        idRegionCodes = idRegionCodes + ",";
                        idStatuses = idStatuses + ",1";
                        idCreatedBys = idCreatedBys + "," + dr["CreatedBy"].ToString();
                    }
                    if (dr["IdentityType"].ToString().Equals(Hr_Employee_Identity_Type.PASSPORT))
                    {
                        ppEmployees = ppEmployees + "," + dr["EmployeeID"].ToString();
                        ppTypes = ppTypes + "," + dr["IdentityType"].ToString();
                        ppNos = ppNos + "," + dr["No"].ToString();
                        ppIssuedDates = ppIssuedDates + "," + (Functions.NVL(dr["IssuedDate"].ToString(), "") != "" ? Convert.ToDateTime(dr["IssuedDate"]).ToString("yyyy-MM-dd") : "");
                        ppValidUntils = ppValidUntils + "," + (Functions.NVL(dr["ValidUntil"].ToString(), "") != "" ? Convert.ToDateTime(dr["ValidUntil"]).ToString("yyyy-MM-dd") : "");
                        ppIssuedBys = ppIssuedBys + "," + dr["IssuedBy"].ToString();
                        // Passports send an empty country and the constant 0 as place, while the
                        // region code comes from the staging row.
                        ppCountries = ppCountries + ",";
                        ppPlaces = ppPlaces + ",0";
                        ppRegionCodes = ppRegionCodes + "," + dr["RegionCode"].ToString();
                        ppStatuses = ppStatuses + ",1";
                        ppCreatedBys = ppCreatedBys + "," + dr["CreatedBy"].ToString();
                    }
                    if (dr["IdentityType"].ToString().Equals(Hr_Employee_Identity_Type.WORK_PERMIT))
                    {
                        wpEmployees = wpEmployees + "," + dr["EmployeeID"].ToString();
                        wpTypes = wpTypes + "," + dr["IdentityType"].ToString();
                        wpNos = wpNos + "," + dr["No"].ToString();
                        wpIssuedDates = wpIssuedDates + "," + (Functions.NVL(dr["IssuedDate"].ToString(), "") != "" ? Convert.ToDateTime(dr["IssuedDate"]).ToString("yyyy-MM-dd") : "");
                        wpValidUntils = wpValidUntils + "," + (Functions.NVL(dr["ValidUntil"].ToString(), "") != "" ? Convert.ToDateTime(dr["ValidUntil"]).ToString("yyyy-MM-dd") : "");
                        wpIssuedBys = wpIssuedBys + "," + dr["IssuedBy"].ToString();
                        // Work permits send empty country, place and region code entries, and
                        // status 1.
                        wpCountries = wpCountries + ",";
                        wpPlaces = wpPlaces + ",";
                        wpRegionCodes = wpRegionCodes + ",";
                        wpStatuses = wpStatuses + ",1";
                        wpCreatedBys = wpCreatedBys + "," + dr["CreatedBy"].ToString();
                    }
                }

                string strSQL = "";

                var db = GARRERIAMain.DbMain;
                // A type with no staging rows has an empty list, so its call is skipped. All three
                // types use the same procedure and are told apart by the p_IDENTITY_TYPE_IN
                // values.
                if (idEmployees.Length > 0)
                {
                    strSQL = "SP_IU_DM_EMPLOYEE_ID_TYPE";
                    // The command is built from the procedure name, then CommandType is set to
                    // StoredProcedure so the name is executed as a procedure.
                    var dbCommand = db.GetSqlStringCommand(strSQL);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    db.AddInParameter(dbCommand, "p_EMPLOYEE_ID_IN", DbType.String, idEmployees.Substring(1));
                    db.AddInParameter(dbCommand, "p_IDENTITY_TYPE_IN", DbType.String, idTypes.Substring(1));
                    db.AddInParameter(dbCommand, "p_NO_IN", DbType.String, idNos.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDDATE_IN", DbType.String, idIssuedDates.Substring(1));
                    db.AddInParameter(dbCommand, "p_VALIDUNTIL_IN", DbType.String, idValidUntils.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDBY_IN", DbType.String, idIssuedBys.Substring(1));
                    db.AddInParameter(dbCommand, "p_COUNTRY_IN", DbType.String, idCountries.Substring(1));
                    db.AddInParameter(dbCommand, "p_PLACE_IN", DbType.String, idPlaces.Substring(1));
                    db.AddInParameter(dbCommand, "p_REGIONCODE_IN", DbType.String, idRegionCodes.Substring(1));
                    db.AddInParameter(dbCommand, "p_STATUS_IN", DbType.String, idStatuses.Substring(1));
                    db.AddInParameter(dbCommand, "p_MODIFIEDBY_IN", DbType.String, idCreatedBys.Substring(1));

                    int iResin = db.ExecuteNonQuery(dbCommand);
                }

                db = this.GARRERIAMain.DbMain;
                // Passport rows follow the identity call with the same eleven parameters in the
                // same order.
                if (ppEmployees.Length > 0)
                {
                    strSQL = "SP_IU_DM_EMPLOYEE_ID_TYPE";
                    var dbCommand = db.GetSqlStringCommand(strSQL);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    db.AddInParameter(dbCommand, "p_EMPLOYEE_ID_IN", DbType.String, ppEmployees.Substring(1));
                    db.AddInParameter(dbCommand, "p_IDENTITY_TYPE_IN", DbType.String, ppTypes.Substring(1));
                    db.AddInParameter(dbCommand, "p_NO_IN", DbType.String, ppNos.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDDATE_IN", DbType.String, ppIssuedDates.Substring(1));
                    db.AddInParameter(dbCommand, "p_VALIDUNTIL_IN", DbType.String, ppValidUntils.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDBY_IN", DbType.String, ppIssuedBys.Substring(1));
                    db.AddInParameter(dbCommand, "p_COUNTRY_IN", DbType.String, ppCountries.Substring(1));
                    db.AddInParameter(dbCommand, "p_PLACE_IN", DbType.String, ppPlaces.Substring(1));
                    db.AddInParameter(dbCommand, "p_REGIONCODE_IN", DbType.String, ppRegionCodes.Substring(1));
                    db.AddInParameter(dbCommand, "p_STATUS_IN", DbType.String, ppStatuses.Substring(1));
                    db.AddInParameter(dbCommand, "p_MODIFIEDBY_IN", DbType.String, ppCreatedBys.Substring(1));

                    int iResout = db.ExecuteNonQuery(dbCommand);
                }


                db = this.GARRERIAMain.DbMain;
                // Work permit rows are sent last, again through the same procedure and parameter
                // set.
                if (wpEmployees.Length > 0)
                {
                    strSQL = "SP_IU_DM_EMPLOYEE_ID_TYPE";
                    var dbCommand = db.GetSqlStringCommand(strSQL);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    db.AddInParameter(dbCommand, "p_EMPLOYEE_ID_IN", DbType.String, wpEmployees.Substring(1));
                    db.AddInParameter(dbCommand, "p_IDENTITY_TYPE_IN", DbType.String, wpTypes.Substring(1));
                    db.AddInParameter(dbCommand, "p_NO_IN", DbType.String, wpNos.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDDATE_IN", DbType.String, wpIssuedDates.Substring(1));
                    db.AddInParameter(dbCommand, "p_VALIDUNTIL_IN", DbType.String, wpValidUntils.Substring(1));
                    db.AddInParameter(dbCommand, "p_ISSUEDBY_IN", DbType.String, wpIssuedBys.Substring(1));
                    db.AddInParameter(dbCommand, "p_COUNTRY_IN", DbType.String, wpCountries.Substring(1));
                    db.AddInParameter(dbCommand, "p_PLACE_IN", DbType.String, wpPlaces.Substring(1));
                    db.AddInParameter(dbCommand, "p_REGIONCODE_IN", DbType.String, wpRegionCodes.Substring(1));
                    db.AddInParameter(dbCommand, "p_STATUS_IN", DbType.String, wpStatuses.Substring(1));
                    db.AddInParameter(dbCommand, "p_MODIFIEDBY_IN", DbType.String, wpCreatedBys.Substring(1));

                    int iReptin = db.ExecuteNonQuery(dbCommand);
                }
                // Runs after all document calls and passes EMPLOYEE_ID, the saved DataTable and
                // Hr_Employee_Info.TableNameInfo to the sync step.
                int iResult = this.GARRERIAMain.SyncEmployeeToDm_Pr_Detail(this.EMPLOYEE_ID, DataTable, Hr_Employee_Info.TableNameInfo);
            }
            catch            {           throw;           }
        }
    }
}
