/*
 * Builds the column metadata for the Job_Tran_Config business object by asking the shared field
 * manager, once per column, for a FieldInfo described by the object's table name, a column name
 * and a DbType. Its one method, LoadFields, overrides the ObjectBase hook and replaces
 * FieldCollection as a whole, so anything that later reads that list sees exactly these 64 entries
 * in this order. GARRERIAMain and TableName are read on every call, so both must be set before
 * LoadFields runs. After building the list, it records in one comma-separated string which members
 * of the object are excluded.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// The first GetFieldInfo call dereferences GARRERIAMain, so if that member is null a
        /// NullReferenceException is thrown before any field is added, and FieldCollection is left
        /// as the new empty list.
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list is assigned rather than appended to, so calling LoadFields more than
            // once never produces duplicate entries; the previous list is simply replaced.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // Job_Tran_ConfigId lands at index 0 and Job_Mst_ConfigId at index 1. Every call
            // passes true as the fourth argument, and its effect is decided inside GetFieldInfo.
            // Each column name is passed verbatim, so its spelling must match the table column it
            // describes.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Tran_ConfigId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Job_Mst_ConfigId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ClaimTitlesId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ClaimStatusId", DbType.Int64, true));
            // Status, Message, Token and Remarks start a run of text columns, each registered as
            // DbType.String.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Message", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Token", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remarks", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.String, true));
            // CreatedAt and the other audit timestamps in this block are registered as
            // DbType.String, not DateTime. Code that reads them gets whatever string form the
            // field manager maps them to.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedAt", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedAt", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedAt", DbType.String, true));
            // Names such as RejecteddAt and TokenVarifiedAt are used exactly as written. Changing
            // their spelling here changes which column GetFieldInfo looks up.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RejecteddAt", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ThirdPartyApprovedAt", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TokenVarifiedAt", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TokenVarifiedBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SpecialStatus", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OfferNo", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Approvedlocation", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractTerminatedReason", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PriceQuoteRate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HrUserId", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OccupationTitleId", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TermPeriod", DbType.String, true));
            // OfferNameId sits among string fields but is registered as Int64, so the DbType is
            // set per column rather than per group.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OfferNameId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OfferPeriod", DbType.String, true));
            // OfferDate is the only column in the whole list registered as DbType.DateTime.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OfferDate", DbType.DateTime, true));
            // The No* counts and the matching *Rate values below are all registered as strings.
            // Any arithmetic on them needs a conversion first.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NoFixed", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NoMonthly", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NoHourly", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FixedRate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MonthlyRate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HourlyRate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApprovedBLY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractTerminatedDate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ApproxETA", DbType.String, true));
            // Operationid and EmploymentID are the only Int32 columns. Every other numeric column
            // in the list uses Int64, so values read for these two are 32-bit.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Operationid", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmploymentID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StatusText", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TermPeriodId", DbType.Int64, true));
            // Disable and Decline are registered as Int64, the same type as the id columns around
            // them.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Disable", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Decline", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OccupationRoleId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IndustryOccupationId", DbType.Int64, true));
            // The agent contact columns, from AgentContactname to AgentEmail, form a block of
            // seven string fields, at indexes 46 through 52.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentContactname", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentPhone", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentFax", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentCode", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentName", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentPrefix", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AgentEmail", DbType.String, true));
            // ContractDate and EndDate follow the same pattern as the audit timestamps and are
            // held as strings.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractNo", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractDate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EndDate", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DepartmentAddress", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gender", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkLocation", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PhysicalDemand", DbType.String, true));
            // WorkingHours is the last column, at index 63, which gives the 64-entry total. A new
            // column added after it takes index 64.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkingHours", DbType.String, true));
            // This is assigned only after the column list is complete. It is a single
            // comma-separated string with no spaces that names FieldCollection itself and the
            // object's infrastructure members, such as TableName and GARRERIAMain, none of which
            // appear in the column list above.
            this.ExcludedFieldList = "FieldCollection,ErrorMessage,TableName,TableSchema,GARRERIAMain,NotificationHandler";
        }
    }
}
