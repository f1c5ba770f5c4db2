/*
 * Loads and fills rows of the GARRERIA_CUSTOMER_USE table through the ObjectBase framework and
 * looks up map coordinates for a customer's contact address. The constructors register field
 * metadata and may load data right away. Each loader starts from a shared base SELECT, adds
 * clauses from the public filter fields, binds parameters and fills the DataSet table named
 * TableName. The filter fields are read only when the SQL is built, so set them before calling a
 * loader. LoadDataLocation sends a row's contact address to the Google Geocoding web service and
 * reads the reply into the nested response classes to get coordinates.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DevExpress.Xpo.DB;
using GARRERIA.Base;
using GARRERIA.Tools;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Asm_Customer_Use : ObjectBase
    {
        /// <summary>
        /// Filter inputs read by the load methods. They are null until a caller assigns them, and
        /// null counts as "not empty" in the != string.Empty tests below, so a null filter still
        /// adds its clause.
        /// </summary>
        public string customer_id;
        public string assets_view;
        public string assets_id;
        public string user_id;
        public string InitDashboard;
        public string view_customer;
        /// <summary>
        /// Matches the top-level JSON of the geocoding reply. Json.NET maps the status and results
        /// keys onto these properties by name.
        /// </summary>
        public  class GeocodeResponse
        {
            string _status;
            GeocodeResult[] _results;
            public GeocodeResponse() { }
            public string status { 
                get { return _status; }
                set { _status = value; }
            }
            public GeocodeResult[] results
            {
                get { return _results; }
                set { _results = value; }
            }
        }
        /// <summary>
        /// One geocoding match. Only its geometry is read here.
        /// </summary>
        public class GeocodeResult
        {
            Geometry _geometry;
            public GeocodeResult() { }
            public Geometry geometry
            {
                get { return _geometry; }
                set { _geometry = value; }
            }
        }
        /// <summary>
        /// Holds the location object nested inside a match's geometry.
        /// </summary>
        public class Geometry
        {
            Location _location;
            public Geometry() { }
            public Location location
            {
                get { return _location; }
                set { _location = value; }
            }
        }
        /// <summary>
        /// Latitude and longitude in decimal degrees, as returned by the service.
        /// </summary>
        public class Location
        {
            double _lat;
            double _lng;
            public Location() { }
            public double lat
            {
                get { return _lat; }
                set { _lat = value; }
            }
            public double lng
            {
                get { return _lng; }
                set { _lng = value; }
            }
        }
        /// <summary>
        /// Loads field metadata before data. The filter fields are still null when LoadData runs
        /// here, so both its CUSTOMER_ID and ASSETS_ID clauses are added, bound to null values.
        /// </summary>
        public Asm_Customer_Use(GARRERIAMain ftsmain) : base(ftsmain, "CUSTOMER_USE")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// If isEmpty is true, only field metadata is loaded. Otherwise data is loaded before the
        /// fields, which is the reverse of the first constructor's order.
        /// </summary>
        public Asm_Customer_Use(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "CUSTOMER_USE")
        {
            IsCheckId = true;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument form, but passes NoDanhmuc to the base class. LoadOtherDm
        /// checks that flag to decide whether lookup tables are loaded.
        /// </summary>
        public Asm_Customer_Use(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "CUSTOMER_USE", NoDanhmuc)
        {
            IsCheckId = true;
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Rebuilds the collection from scratch on each call, so calling this again does not
            // add duplicate entries from earlier calls. Each entry is fetched from FieldManager by
            // table name, column name and DbType.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS_REGISTED", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS_CONTACT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LATITUDE", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LONGITUDE", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNS_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_CONTRACT_ASSETS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIRTHDAY", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_CALL_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_MAINTEN_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_MAINTEN_USER", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_MAINTEN_JOB", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_TOBACCO_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_TOBACCO_USER", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_FIX_TOBACCO_JOB", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_CARE_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_CARE_USER", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_CARE_JOB", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_CUSTOMER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_TOBACCO_AREA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_TOBACCO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_MAINTENANCE_CONTRACT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_PHASE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_STATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_PHYSICAL_ASSETS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_SOFTWARE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_SALE_CONDITION", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSIGN_ITEM_REVENUE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSIGN_CUSTOMER_USER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CUSTOMER_STATUS", DbType.String, true));
            // Comma-separated audit, approval and store columns. None of them appear in
            // FieldCollection above.
            ExcludedFieldList = "ID,CREATE_BY,CREATE_DATE,MODIFY_BY,MODIFY_DATE,APPROVAL_STATUS,APPROVAL_BY,APPROVAL_DATE,APPROVAL_INFO,HISTORY_APPROVAL,STORE_ID";
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet does not already contain it, so
            // repeated calls do not reload tables that are already present.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("DM_LOOKUP_1") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOOKUP_1", "FIELD_LIST", "CONDITION_A");
                if (DataSet.Tables.IndexOf("DM_LOOKUP_2") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOOKUP_2", "FIELD_LIST", "CONDITION_A");
                if (DataSet.Tables.IndexOf("DM_LOOKUP_3") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOOKUP_3", "FIELD_LIST", "CONDITION_B");
                if (DataSet.Tables.IndexOf("DM_LOOKUP_4") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOOKUP_4", "FIELD_LIST", "CONDITION_B");
            }
        }
        string strSql()
        {
            // The always-true (1=1) lets every filter be appended uniformly as " and ...", with no
            // check for whether it is the first condition.
            string strSql = "select GARRERIA_CUSTOMER_USE.* from GARRERIA_CUSTOMER_USE where (1=1) ";
            return strSql;
        }

        public override void LoadEmptyData()
        {
            // The always-false (7=5) returns no rows, so LoadDataSet creates or refreshes the
            // table's columns while leaving it empty.
            string SQL = strSql() + " and (7=5)";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Existing rows are cleared first so the empty load leaves no stale rows behind.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is pointed at the filled table before the lookup tables are added to the
            // same DataSet.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        
        public override void LoadData()
        {
            string SQL = strSql() + " and (1=1)";
            // The CUSTOMER_ID clause is skipped for the literal user "ADMIN", which sees rows for
            // every customer. For any other user, rows are restricted to customer_id, not to
            // user_id itself.
            if (user_id != string.Empty)
                if (user_id != "ADMIN")
                    SQL += " and GARRERIA_CUSTOMER_USE.CUSTOMER_ID=@CUSTOMER_ID";

            if (assets_view != string.Empty)
                if (assets_view == "DEEP")
                    SQL += " ";

            if (assets_id != string.Empty)
                SQL += " and GARRERIA_CUSTOMER_USE.ASSETS_ID=@ASSETS_ID";

            // Unlike LoadEmptyData, this method does not reassign DataTable or load lookup tables.
            // Callers that need those must get them another way.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            // Both parameters are always bound, even when their clause was not added to the SQL.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CUSTOMER_ID", DbType.String, customer_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ASSETS_ID", DbType.String, assets_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }
        /// <summary>
        /// Filters by customer_id only. An empty customer_id returns every row in the table.
        /// </summary>
        public void LoadDataByCustomerID()
        {
            string SQL = strSql() + " and (1=1)";
            if (customer_id != string.Empty)
                SQL += " and GARRERIA_CUSTOMER_USE.CUSTOMER_ID=@CUSTOMER_ID";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CUSTOMER_ID", DbType.String, customer_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

        }
        /// <summary>
        /// Combines the customer and asset filters. For example, customer_id "C1" with an empty
        /// assets_id returns all of C1's rows, and both empty returns the whole table.
        /// </summary>
        public void LoadDataByAssetId()
        {
            string SQL = strSql() + " and (1=1)";
            if (customer_id != string.Empty)
                SQL += " and GARRERIA_CUSTOMER_USE.CUSTOMER_ID=@CUSTOMER_ID";
            if (assets_id != string.Empty)
                SQL += " and GARRERIA_CUSTOMER_USE.ASSETS_ID=@ASSETS_ID  ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@CUSTOMER_ID", DbType.String, customer_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ASSETS_ID", DbType.String, assets_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

        }
        /// <summary>
        /// Loads the single row whose primary key equals idvalue, bound as a 64-bit integer.
        /// DataTable is then pointed at the result.
        /// </summary>
        public override void LoadDataByFrkey(object idvalue)
        {
            string SQL = strSql();
            SQL += " and id=@id";

            if (DataTable != null)
                DataTable.Clear();
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@ID", DbType.Int64, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public DataRow LoadDataLocation(DataRow nr, DataRow row)
        {
            // Copies the geocoded position for row's contact address into nr, along with the
            // address and customer id, and returns nr itself.
            string Key = GARRERIAMain.SystemVars.GetSystemVar("GGAPAPIKEY").ToString();
            string Address = row["ADDRESS_CONTACT"].ToString();
            string URI = GARRERIAMain.SystemVars.GetSystemVar("GGAPAPI").ToString();
            string GeocodeKey = GARRERIAMain.SystemVars.GetSystemVar("GGAPGEOCODEKEY").ToString();
            // Placeholder {0} receives the URL-escaped address, {1} the API path and {2} the key.
            // For example, "12 Main St" becomes "12%20Main%20St".
            string MapAPIRequest = string.Format("https://maps.googleapis.com/{1}/json?address={0}&sensor=true&key={2}", Uri.EscapeDataString(Address), "maps/api/geocode", GeocodeKey);
            // DownloadString runs synchronously and is not wrapped in any exception handling, so a
            // network or HTTP failure propagates to the caller before nr is changed.
            var webclient = new System.Net.WebClient();
            var result1 = JsonConvert.DeserializeObject<GeocodeResponse>(webclient.DownloadString(MapAPIRequest));
            // Coordinates are written only when the status is "OK" and at least one match exists.
            // Otherwise nr keeps its previous LATITUDE and LONGITUDE values.
            if (result1.status == "OK")
            {
                if (result1.results.Length != 0)
                {
                    // Only the first match is used. Any additional matches are ignored.
                    var result = result1.results[0];
                    var Lat = result.geometry.location.lat;
                    var Lng = result.geometry.location.lng;
                    // The values are stored as strings produced by ToString, which uses the
                    // current culture's decimal separator.
                    nr["LATITUDE"] = Lat.ToString();
                    nr["LONGITUDE"] = Lng.ToString();
                }
            }
            // These two columns are copied whether or not geocoding succeeded.
            nr["ADDRESS_CONTACT"] = row["ADDRESS_CONTACT"].ToString();
            nr["CUSTOMER_ID"] = row["CUSTOMER_ID"].ToString();
            return nr;
        }
    }
}
