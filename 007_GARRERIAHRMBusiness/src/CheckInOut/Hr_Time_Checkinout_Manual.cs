/*
 * Binds the Hr_Time_Checkinout_Manual table to ObjectBase with the organization filter switched
 * on. Its registered fields cover organization, location, SN, two scan times, VERIFYMOD and
 * INOUTMOD, the employee and an XY address. Each constructor calls LoadData unless asked for an
 * empty object, then LoadFields. LoadOtherDm adds two lookup tables to the shared DataSet:
 * localized organizations and the employee accept statuses.
 */
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;


using GARRERIA.Base.Classes;

using GARRERIA.HRMBusiness.HR;


namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Manual : ObjectBase
    {
        public Hr_Time_Checkinout_Manual(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Time_Checkinout_Manual")
        {
            this.IsOrganizationFilter = true;
            LoadData();

            LoadFields();

        }

        /// <summary>
        /// isempty true skips querying rows, but the field list is still built.
        /// </summary>
        public Hr_Time_Checkinout_Manual(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Time_Checkinout_Manual")
        {
            this.IsOrganizationFilter = true;
            if (!isempty)
            {
                LoadData();

            }

            LoadFields();

        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.PR_ORGANIZATION_ID, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.PR_LOCATION_ID, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.SN, System.Data.DbType.AnsiString, false));
            // SCANTIME and SURE_SCAN_TIME are the only fields typed DateTime; the others are
            // AnsiString, and each passes false in the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.SCANTIME, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.SURE_SCAN_TIME, System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.VERIFYMOD, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.INOUTMOD, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.EMPLOYEE_ID, System.Data.DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, this.ADDRESS_XY, System.Data.DbType.AnsiString, false));

            

            this.ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {

            // Unlike the API key class, there is no NoDanhmuc check here, so the organization
            // lookup is considered on every call.
            if (DataSet.Tables.IndexOf("Pr_Organization") < DMTABLEINDEX)
            {
                DataTable tblPrOrg = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Organization", "Code", "Name");
            }


            // The threshold is DMTABLEINDEX + 1 rather than DMTABLEINDEX, which allows for the
            // organization table that may have been added just before. IndexOf gives -1 when the
            // status table is absent.
            if (DataSet.Tables.IndexOf("Hr_Employee_Accept_Status") < DMTABLEINDEX + 1)
            {
                DataSet.Tables.Add(Hr_Employee_Accept_Status.GetDmStatusAccept(this.GARRERIAMain));
            }

        }

    }
}
