/*
 * Loads vehicle records into a DataSet table and registers their columns for the ObjectBase
 * machinery, optionally narrowing the list to vehicles free in a time window. Constructors build
 * FieldCollection through LoadFields, and two of them run LoadData first. When is_select is set,
 * LoadData keeps only active vehicles, reads bookings that overlap time_start..time_end, drops
 * vehicles with an approved booking and rewrites the status of vehicles with a waiting one.
 * LoadEmptyData fetches the column shape and, through LoadOtherDm, adds lookup tables to the same
 * DataSet once each. SetRole picks the permission entry by security mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.VM
{
    public class Hr_Vm_Vehicle : ObjectBase
    {
        /// <summary>
        /// Read only by LoadData. Field initializers run before constructor bodies, so the LoadData
        /// call made by a constructor always sees false and loads every vehicle; to get the
        /// filtered list, set this, time_start and time_end, then call LoadData again.
        /// </summary>
        public bool is_select = false;
        public DateTime time_start;
        public DateTime time_end;
        /// <summary>
        /// Reads all vehicle rows before registering the fields, so the object holds data as soon
        /// as it is built.
        /// </summary>
        public Hr_Vm_Vehicle(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Vm_Vehicle")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and only the field list is built.
        /// </summary>
        public Hr_Vm_Vehicle(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Vm_Vehicle")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Works over a DataSet supplied by the caller, so no query runs here and only the field
        /// list is built.
        /// </summary>
        public Hr_Vm_Vehicle(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Vm_Vehicle")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Also passes a caller-chosen table name to the base. As with the previous constructor,
        /// only the field list is built.
        /// </summary>
        public Hr_Vm_Vehicle(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Vm_Vehicle")
        {
            this.LoadFields();
        }

        //then load fields
        public override void LoadFields()
        {
            // The list is recreated on each call, so calling LoadFields twice does not duplicate
            // entries. Each entry is fetched from FieldManager by this.TableName and column name,
            // with the DbType the column is bound as, and FieldCollection keeps the order of the
            // Add calls below.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "id"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_id"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_type"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_price_kms"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_licence_plate"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_car_test_date"
                    , DbType.DateTime,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_price"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "active"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "modified_by"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "modified_date"
                    , DbType.DateTime,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "fill_name"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_register_status"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "start_time"
                    , DbType.DateTime,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "end_time"
                    , DbType.DateTime,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "is_chanfe"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "is_use"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_jobs_level_id"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_km"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_cost_hour"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "org_img"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_related_person"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_note"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "reason"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_over_night_stay_price"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_meal_price"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "org_process_approve_id"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "org_id"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "created_date"
                    , DbType.DateTime,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "created_by"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "is_book"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "licence"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "fuel_quota"
                    , DbType.Decimal,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "mau"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "brand"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "label"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "type_car"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "is_chargepoint"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "owner_type"
                    , DbType.String,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "is_use_fuel"
                    , DbType.Int32,
                    true
                    ));

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "vm_charge_point_price"
                    , DbType.Decimal,
                    true
                    ));

            // An empty string, so no column is listed as excluded.
            this.ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            // Every column of every vehicle, active or not, unless is_select appends the active
            // filter below.
            string strsql = @"select *
                             from   Hr_Vm_Vehicle";
            if (is_select)
            {
                strsql = strsql + " where active = 1";
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // Clears the rows already held, so a reload starts from an empty table instead of from
            // the previous load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // DataTable can be null before the first load, so the reference is taken from the
            // DataSet after it is filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Keyed on id so that Rows.Find below can look up a vehicle by a booking's vm_id;
            // DataRowCollection.Find throws when a table has no primary key.
            this.DataTable.PrimaryKey = new DataColumn[] {
                            this.DataTable.Columns["id"]
                        };
            if (is_select)
            {
                var start = this.time_start;
                var end = this.time_end;
                // Selects active bookings whose time overlaps the window. With a window of 09:00
                // to 12:00, a booking from 11:00 to 14:00 matches the second clause and one from
                // 12:00 to 13:00 also matches it, because 12:00 <= @end_time. A booking from 08:00
                // to 09:00 matches no clause, since the third needs end_time > @start_time.
                strsql = @"select * from  Hr_Vm_Booking_Vehicle_Detail where active = 1 and ( (start_time <= @start_time and end_time >= @end_time) or ( start_time >= @start_time and start_time <= @end_time ) or ( end_time > @start_time and end_time <= @end_time  ) or ( start_time >= @start_time and end_time <= @end_time  ) )  ";
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "start_time", DbType.DateTime, start);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "end_time", DbType.DateTime, end);
                foreach (DataRow item in this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "loaddata").Rows)
                {
                    // A booking whose vehicle is not in the table, such as an inactive vehicle
                    // left out by the active filter, gives null and is skipped.
                    var row = this.DataTable.Rows.Find(item["vm_id"]);
                    if (row != null)
                    {
                        // An approved booking in the window makes the vehicle unavailable, so its
                        // row is marked deleted, and AcceptChanges below removes it. A booking
                        // with a status other than the two checked here leaves the row unchanged.
                        if (item["vm_register_status"].ToString() == Hr_Vm_Register_Status.APPROVAL)
                        {
                            row.Delete();
                            row.EndEdit();
                        }else if (item["vm_register_status"].ToString() == Hr_Vm_Register_Status.WAIT)
                        {
                            // A waiting booking keeps the vehicle in the list but overwrites its
                            // status with this literal. The change is made only in the loaded
                            // table.
                            row["vm_register_status"] = "STATUS_06";
                            row.EndEdit();
                        }
                    }
                }
            }
            // Commits the deletions and status edits: deleted rows leave the table and edited rows
            // become Unchanged, so the filtered list reads like freshly loaded data. When
            // is_select is false this only marks the loaded rows Unchanged.
            this.DataTable.AcceptChanges();
        }

        public override void LoadEmptyData()
        {

            // top 1 is enough here, since the call is mainly about getting the table's columns.
            // All columns of the vehicle table are selected, so the empty table matches the
            // vehicle fields.
            string strsql = @"select top 1 *
                            from Hr_Vm_Vehicle";

            // The query takes no parameters, so the command is run as built.
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            // Unlike in LoadData, no primary key is set on the table here.
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookup tables are added only on this path, because LoadData does not call
            // LoadOtherDm.
            this.LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is added only if the DataSet has no table of that name yet, so
            // repeated calls keep a single copy.
            if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // Holds the active pr_lookup entries tagged ORGANIZATION_TYPE, stored in the
                // DataSet under the name Pr_Organization.
                string strorgtype = @"select id,code,name from pr_lookup where description ='ORGANIZATION_TYPE' and active = 1";

                DataTable dt = this.GARRERIAMain.TableManager.GetSingleTable(this.DataSet, "Pr_Organization", Pr_Lookup_SPs.Select, Pr_Lookup_DbTypes.GetDbTypeCollection(), Pr_Lookup_FieldMap.GetFieldMapForTable(), strorgtype);
            }

            if (this.DataSet.Tables.IndexOf("Pr_Vm_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and adding
                // the shared table itself would throw. Edits made through this DataSet also stay
                // off the shared table.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (this.DataSet.Tables.IndexOf("Pr_Booking_Vehicle_Detail") < 0)
            {
                // Filled by LoadLocalizedTable from the named stored procedure, and the last
                // argument is passed as given.
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Booking_Vehicle_Detail", "Hr_Vm_Booking_Vehicle_Detail_select_Pr", "20002");
            }
        }

        /// <summary>
        /// Does nothing, so a refresh request leaves the loaded tables as they are.
        /// </summary>
        public override void RefreshDm()
        {
        }

        public override void SetRole()
        {
            // if use New Security
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                // Under the new security scheme the CRUD entry is set; otherwise the older
                // function entry is set. Each call assigns only one of the two fields.
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_VM_VEHICLE;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_VM_VEHICLE;
            }
        }
        public override void CheckBusinessRules()
        {
            // Has no vehicle-specific rules, so validation is whatever the base class performs.
            base.CheckBusinessRules();
        }
    }
}
