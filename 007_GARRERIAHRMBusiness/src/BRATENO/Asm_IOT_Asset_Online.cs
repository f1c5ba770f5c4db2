/*
 * Loads and describes rows of the Asm_IOT_Asset_Online table for the ObjectBase framework. The
 * constructors read a config flag, may load data, and then always build the field list. Each Load
 * method builds a SELECT from LoadSql, adds WHERE conditions, clears the current DataTable and
 * refills it from the shared DataSet; LoadEmptyData and LoadDataByID then pull lookup tables
 * through LoadOtherDm. The public Customer_id and Working_status strings are filter state that
 * LoadData reads. LoadDataLocation stands apart: it geocodes one row's Location through a web map
 * API and copies the coordinates onto another row.
 */
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


using System;
using System.Data;
using System.Data.Common;


using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.BRATENO
{
	/// <summary>
	/// Summary description for Asm_IOT_Asset_Online.
	/// </summary>
	public partial class	Asm_IOT_Asset_Online: ObjectBase
	{
        public string InitDashboard = "";
        public string Assets_Id = "";
        /// <summary>
        /// Filter for LoadData. A non-blank value limits rows to that customer, with both sides
        /// converted by int64 before comparing; blank or whitespace loads all customers. The
        /// constructors call LoadData before a caller can set this, so set it and then call
        /// LoadData again.
        /// </summary>
        public string Customer_id = "";
        /// <summary>
        /// Second LoadData filter, handled the same way. It is sent as a string parameter even
        /// though the field list declares Working_status as Int32; the query converts both sides
        /// with int64 before comparing.
        /// </summary>
        public string Working_status = "";
        #region Contructor
        public Asm_IOT_Asset_Online(GARRERIAMain ftsmain) : base(ftsmain, "Asm_IOT_Asset_Online")
		{
            // IsCheckId is true only when the IsCheckId app setting is exactly "1". A missing
            // setting or any other value gives false.
            IsCheckId = System.Configuration.ConfigurationManager.AppSettings["IsCheckId"] == "1" ? true : false;
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// no_dm is passed on to the base constructor. Passing is_empty as true skips LoadData, so
		/// the object starts with only its field list.
		/// </summary>
		public Asm_IOT_Asset_Online(GARRERIAMain ftsmain, bool is_empty, bool no_dm) : base(ftsmain, "Asm_IOT_Asset_Online", no_dm)
		{
            IsCheckId = System.Configuration.ConfigurationManager.AppSettings["IsCheckId"] == "1" ? true : false;
            if (!is_empty)
			{
				LoadData();
			}
			LoadFields();
		}

		public Asm_IOT_Asset_Online(GARRERIAMain ftsmain, bool is_empty) : base(ftsmain, "Asm_IOT_Asset_Online")
		{
            IsCheckId = System.Configuration.ConfigurationManager.AppSettings["IsCheckId"] == "1" ? true : false;
            if (!is_empty)
			{
				LoadData();
			}
			LoadFields();
		}
		#endregion
		/// <summary>
		/// Registers each column with its DbType through the field manager, passing Is_Edit_ID each
		/// time. Most columns are strings, the three timestamps are DateTime, and the interval,
		/// power and status columns are Int32.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_Id", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_id", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_name", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_id", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_name", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mcu_id", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Model_name", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Serial_number", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Activation_date", DbType.DateTime, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_pressure", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Compressor_pressure", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Motor_temperature", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oiltank_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Full_hours", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Load_hours", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Filter_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oilseparator_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_oiltank_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_filter_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Limit_oilseparator_glevel", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gps_longitude", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gps_latitude", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Track_time", DbType.DateTime, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_datetime_location", DbType.DateTime, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Min_interval_data", DbType.Int32, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_interval_data", DbType.Int32, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_use_power", DbType.Int32, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_status", DbType.Int32, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_time_loaded", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_time_idled", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_time_shutdown", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Working_time_error", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_energy_usage", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maintenance_reminder", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Error_code", DbType.String, Is_Edit_ID));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, Is_Edit_ID));

			ExcludedFieldList = "Assets_Id";
		}

		/// <summary>
		/// Adds the customer, asset and order lookup tables to the shared DataSet. Each is added
		/// only when no table of that name is already there, so repeated loads do not fetch them
		/// again. Ams_Order is keyed on Assets_id.
		/// </summary>
		public override void LoadOtherDm()
		{
			if(DataSet.Tables.IndexOf("Ams_Customer")<0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ams_Customer","Customer_id","Customer_id");
			if(DataSet.Tables.IndexOf("Ams_Assets")<0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ams_Assets","Assets_Id","Assets_Id");
			if(DataSet.Tables.IndexOf("Ams_Order")<0) 
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Ams_Order","Assets_id","Assets_id");
		}

        private string LoadSql()
        {
            // Base query that selects every column; callers append conditions to it with
            // SqlHelper.AddWhere.
            return string.Concat("SELECT * FROM ", TableName, " ");
        }

        public override void LoadData()
        {
            string query_str = LoadSql();
            // Example: with Customer_id "12" and Working_status "", only the customer condition is
            // added, so the query returns rows whose int64(Customer_id) equals 12.
            if (!string.IsNullOrWhiteSpace(Customer_id))
            {
                query_str = SqlHelper.AddWhere(query_str, "int64(Customer_id) = int64(@Customer_id)");
            }

            if (!string.IsNullOrWhiteSpace(Working_status))
            {
                query_str = SqlHelper.AddWhere(query_str, "int64(Working_status) = int64(@Working_status)");
            }

            DbCommand cmd = null;
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_str);

            // Clearing first means the table ends up holding only the rows of this query.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Both parameters are added even when their condition was not appended; in that case
            // the query does not use the value.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Customer_id", DbType.String, Customer_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Working_status", DbType.String, Working_status);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Re-reading the table from the DataSet makes DataTable point at the table LoadDataSet
            // filled. This matters when DataTable was null before the load.
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads the rows of one asset, comparing Assets_Id after int64 conversion. Unlike
        /// LoadDataByID, it does not load the lookup tables.
        /// </summary>
        public void LoadDataListAssets(string assets_id)
        {
            string query_str = LoadSql();
            query_str = SqlHelper.AddWhere(query_str, "int64(Assets_Id) = int64(@assets_id)");

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_str);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Assets_Id", DbType.String, assets_id);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads every row whose Is_Deleted is not 1, with no other filter, and then loads the
        /// lookup tables.
        /// </summary>
        public override void LoadEmptyData()
		{
			string query_str = LoadSql();
            query_str = SqlHelper.AddWhere(query_str, "Is_Deleted<>1");
			DbCommand cmd = null;
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_str);

			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];	
			LoadOtherDm();
		}

		public override void LoadDataByID(object idvalue)
        {
            string query_str = LoadSql();
            // The key column and its DbType come from IdField and IdFieldType on the base class.
            // SqlHelper.ToColumn formats the column name, while the parameter uses the raw
            // IdField.
            query_str = SqlHelper.AddWhere(query_str, SqlHelper.ToColumn(IdField) + "=@" + IdField);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_str);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType , idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);            
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

		/// <summary>
		/// Loads by the same Assets_Id key as LoadDataListAssets, but with a plain equality and the
		/// parameter typed as a string. Like that method, it skips LoadOtherDm.
		/// </summary>
		public override void LoadDataByFrkey(object idvalue)
        {
            string query_str = LoadSql();
            query_str = SqlHelper.AddWhere(query_str, "Assets_Id=@Assets_Id");

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query_str);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Assets_Id", DbType.String, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Geocodes the address in row["Location"] and writes the result into nr, which is
        /// returned. The endpoint and key come from the Map_Api and Map_Api_Key system variables,
        /// and only the address is URL-escaped.
        /// </summary>
        public DataRow LoadDataLocation(DataRow nr, DataRow row)
        {
            var address = row["Location"].ToString();
            string ApiUrl = GARRERIAMain.SystemVars.GetSystemVar("Map_Api").ToString();
            string key = GARRERIAMain.SystemVars.GetSystemVar("Map_Api_Key").ToString();
            string url = string.Concat(ApiUrl + "?address=", Uri.EscapeDataString(address), "&key=", key);

            // DownloadString blocks until the response arrives and throws on network or HTTP
            // errors, which this method does not catch.
            System.Net.WebClient client = new System.Net.WebClient();
            GeocodeResponse response
                    = Newtonsoft.Json.JsonConvert.DeserializeObject<GeocodeResponse>(client.DownloadString(url));

            // Coordinates are written only when the status is "OK" and at least one result came
            // back; otherwise nr keeps whatever Gps values it already had. The first result is
            // taken as the match.
            if (response.status == "OK")
            {
                if (response.results.Length > 0)
                {
                    GeocodeResult result = response.results[0];

                    // These are the coordinates.
                    double lat = result.geometry.location.lat;
                    double lng = result.geometry.location.lng;
                    // Invariant culture keeps the decimal point, so 10.762 is stored as "10.762"
                    // even on a server whose culture would write "10,762".
                    nr["Gps_latitude"] = lat.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    nr["Gps_longitude"] = lng.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            // Location and Department_id are copied whether or not geocoding succeeded.
            nr["Location"] = row["Location"].ToString();
            nr["Department_id"] = row["Department_id"].ToString();
            return nr;
        }
    }



}
