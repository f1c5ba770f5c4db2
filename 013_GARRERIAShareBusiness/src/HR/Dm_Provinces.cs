/*
 * Keeps the province master table and imports new administrative units. The constructors decide
 * whether rows are read before LoadFields declares the eight columns, and UpdateData fills the
 * English name on new or edited rows before the base class saves them. Two static helpers serve
 * callers without an instance: one looks up a province name by ID. The other reads province,
 * district and commune XML into empty tables shaped like the database tables, then sends all three
 * to one stored procedure while connection encryption is switched off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareBusiness.HR
{
    #region Class Dm_Provinces
    public class Dm_Provinces : ObjectBase
    {	
        #region Constructors
        /// <summary>
        /// LoadData runs before LoadFields, so the rows are already read when the field list is
        /// built.
        /// </summary>
        public Dm_Provinces(GARRERIAMain ftsmain)		: base(ftsmain, "Dm_Provinces")
        {
            LoadData();
            LoadFields();			
        }
        /// <summary>
        /// Passing true for isempty skips LoadData entirely, so only the field definitions are set
        /// up.
        /// </summary>
        public Dm_Provinces(GARRERIAMain ftsmain, bool isempty)		: base(ftsmain, "Dm_Provinces")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();		
        }
        /// <summary>
        /// Wraps a DataSet the caller already holds; nothing is read from the database here.
        /// </summary>
        public Dm_Provinces(GARRERIAMain ftsmain, DataSet ds)		: base(ftsmain, ds, "Dm_Provinces")
        {
            LoadFields();
        }
        /// <summary>
        /// The tablename argument picks the table inside ds, while "Dm_Provinces" is still passed
        /// to the base.
        /// </summary>
        public Dm_Provinces(GARRERIAMain ftsmain, DataSet ds, string tablename)		: base(ftsmain, ds, tablename, "Dm_Provinces")
        {
            LoadFields();
        }
        #endregion
        
        #region Override Methods
        public override void LoadFields()
        {				
            // A new list is created on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Each entry comes from FieldManager for this.TableName, and all eight columns pass
            // true as the last argument.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_NAME", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROVINCE_NAME_EN", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_USER_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MODIFIED_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_USER_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, true));
        }

        /// <summary>
        /// Only one of the two permission fields is set, depending on IsCheckSecurityNew.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PROVINCES;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_PROVINCES;
            }
        }

        public override void LoadOtherDm()
        {
            // The IndexOf guard loads HM_DISTRICTS only when the DataSet has no table of that
            // name, so a second call skips the load.
            if (DataSet.Tables.IndexOf("HM_DISTRICTS") < 0)
            {
                DataTable districtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HM_DISTRICTS", "PROVINCE_ID", "PROVINCE_ID");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads the district table with no check for an existing
            // copy.
            DataTable districtTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HM_DISTRICTS", "PROVINCE_ID", "PROVINCE_ID");
        }

        public override void UpdateData()
        {
            try
            {
                // Only Added and Modified rows are touched; reading fields of a Deleted row would
                // throw.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {                     
                        // The English name is always recomputed from PROVINCE_NAME, so a value
                        // typed into PROVINCE_NAME_EN on an edited row is overwritten.
                        dr["PROVINCE_NAME_EN"] = Functions.ConvertStringVNtoEN(dr["PROVINCE_NAME"].ToString());
                        dr.EndEdit();
                    }
                }
            }
            catch {}
            // This runs even if the loop failed partway, because the empty catch discards the
            // exception.
            base.UpdateData();
        }

        #endregion

        #region Customizable Methods
        /// <summary>
        /// Returns the trimmed name of the first matching row, or an empty string when no row has
        /// that ID.
        /// </summary>
        public static string GetProvince_Name(GARRERIAMain garreriaMain, string province_id)
        {
            // BuildParameterName gives the provider's placeholder syntax; its name must match the
            // one passed to AddInParameter below.
            string sqlCommand = "SELECT PROVINCE_NAME FROM DM_PROVINCES WHERE PROVINCE_ID = " + garreriaMain.BuildParameterName("PROVINCE_ID");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
            garreriaMain.DbMain.AddInParameter(cmd, "PROVINCE_ID", DbType.String, province_id);
            DataTable tbl = garreriaMain.DbMain.LoadDataTable(cmd, "DM_PROVINCES");
            if (tbl.Rows.Count > 0)
            {
                return tbl.Rows[0]["PROVINCE_NAME"].ToString().Trim();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Builds three tables from XML one after another, then hands them to UpdateNewProvinces;
        /// any exception is rethrown to the caller.
        /// </summary>
        public static void GetNewProvices(GARRERIAMain garreriaMain)
        {
            try
            {
                // The root node name and schema are passed together to
                // Get_NewXML_Provinces.Execute; the schema declares the attributes of a pr
                // element.
                var mRootNode = "pr";
                var xmlSchema = @"
                <schema targetNamespace=""urn:schemas-microsoft-com:"" xmlns=""http://www.w3.org/2001/XMLSchema"" xmlns:dt=""urn:schemas-microsoft-com:datatypes"">
                <element name=""pr"">
                <complexType>
                <attribute name=""code""/>
                <attribute name=""name""/>
                <attribute name=""type""/>
                <attribute name=""parent""/>
                <attribute name=""bertId""/>
                <attribute name=""sapId""/>
                <attribute name=""traceId""/>
                <attribute name=""lastModified""/>
                <attribute name=""timeS""/>
                <attribute name=""timeE""/>
                <attribute name=""hcs""/>
                <attribute name=""vic""/>
                </complexType>
                </element>
                </schema>";

                // TOP 0 returns no rows but carries the DM_PROVINCES column layout, so NewRow
                // below builds rows with the database's columns in the database's order.
                var provincesTable = garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(@"SELECT TOP 0 * FROM [DM_PROVINCES]"), "PROVINCES_NEW");
              
                // The XPath //pr matches pr elements at any depth in the returned document.
                XmlNodeList xnlProvinces = Get_NewXML_Provinces.Execute(mRootNode, xmlSchema).SelectNodes("//pr");

                DataRow drowProvince = null;

                foreach (XmlNode xmlNode in xnlProvinces)
                {
                    drowProvince = provincesTable.NewRow();
                    // SelectSingleNode returns null when a node lacks the attribute, so a pr
                    // element without code or name throws a NullReferenceException and ends the
                    // import.
                    drowProvince["PROVINCE_ID"] = xmlNode.SelectSingleNode("@code").InnerText;
                    drowProvince["PROVINCE_NAME"] = xmlNode.SelectSingleNode("@name").InnerText;
                    drowProvince["PROVINCE_NAME_EN"] = "";
                    drowProvince["MODIFIED_USER_ID"] = garreriaMain.UserInfo.UserID;
                    drowProvince["MODIFIED_DATE"] = 1;
                    drowProvince["REMARK"] = "";
                    drowProvince["CREATED_USER_ID"] = "";
                    drowProvince["CREATED_DATE"] = "";
                    // Assigning a column the empty-schema table lacks throws an ArgumentException,
                    // so _version must exist in DM_PROVINCES.
                    drowProvince["_version"] = 1;

                    provincesTable.Rows.Add(drowProvince);
                }

                // The same load-and-fill pattern repeats for districts, reusing mRootNode with the
                // dst root node and a schema that declares parent, hierarchy and percentage.
                mRootNode = "dst";
                var xmlSchemaDistricts = @"
                <schema targetNamespace=""urn:schemas-microsoft-com:"" xmlns=""http://www.w3.org/2001/XMLSchema"" xmlns:dt=""urn:schemas-microsoft-com:datatypes"">
                <element name=""dst"">
                <complexType>
                <attribute name=""code""/>
                <attribute name=""name""/>
                <attribute name=""parent""/>
                <attribute name=""hierarchy""/>
                <attribute name=""percentage""/>
                </complexType>
                </element>
                </schema>";

                // Empty table with the DM_DISTRICTS columns, filled row by row below.
                var districtsTable = garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(@"SELECT TOP 0 * FROM [DM_DISTRICTS]"), "DISTRICTS_NEW");

                XmlNodeList xnlDistricts = Get_NewXML_Provinces.Execute(mRootNode, xmlSchemaDistricts).SelectNodes("//pr");

                DataRow drowDistrict = null;

                foreach (XmlNode xmlNode in xnlDistricts)
                {
                    drowDistrict = districtsTable.NewRow();
                    drowDistrict["DISTRICT_ID"] = xmlNode.SelectSingleNode("@code").InnerText;
                    drowDistrict["DISTRICT_NAME"] = xmlNode.SelectSingleNode("@name").InnerText;
                    drowDistrict["DISTRICT_NAME_EN"] = "";
                    drowDistrict["MODIFIED_USER_ID"] = garreriaMain.UserInfo.UserID;
                    drowDistrict["MODIFIED_DATE"] = 1;
                    drowDistrict["PROVINCE_ID"] = xmlNode.SelectSingleNode("@code").InnerText;
                    drowDistrict["REFRESH_NEW"] = "";
                    drowDistrict["REMARK_EN"] = "";
                    districtsTable.Rows.Add(drowDistrict);
                }
                // Third pass, for communes, with the commune root node and the DM_COMMUNES layout.
                mRootNode = "commune";
                var xmlSchemaCommunes = @"
                <schema targetNamespace=""urn:schemas-microsoft-com:"" xmlns=""http://www.w3.org/2001/XMLSchema"" xmlns:dt=""urn:schemas-microsoft-com:datatypes"">
                <element name=""commune"">
                <complexType>
                <attribute name=""code""/>
                <attribute name=""name""/>
                <attribute name=""parent""/>
                <attribute name=""hierarchy""/>
                <attribute name=""percentage""/>
                </complexType>
                </element>
                </schema>";

                var communesTable = garreriaMain.DbMain.LoadDataTable(garreriaMain.DbMain.GetSqlStringCommand(@"SELECT TOP 0 * FROM [DM_COMMUNES]"), "COMMUNES_NEW");

                XmlNodeList xnlCommunes = Get_NewXML_Provinces.Execute(mRootNode, xmlSchemaCommunes).SelectNodes("//pr");

                DataRow drowCommune = null;

                foreach (XmlNode xmlNode in xnlCommunes)
                {
                    drowCommune = communesTable.NewRow();
                    drowCommune["COMMUNE_ID"] = xmlNode.SelectSingleNode("@code").InnerText;
                    drowCommune["COMMUNE_NAME"] = xmlNode.SelectSingleNode("@name").InnerText;
                    drowCommune["COMMUNE_NAME_EN"] = "";
                    drowCommune["MODIFIED_USER_ID"] = garreriaMain.UserInfo.UserID;
                    drowCommune["MODIFIED_DATE"] = 1;
                    drowCommune["DISTRICT_ID"] = xmlNode.SelectSingleNode("@code").InnerText;
                    drowCommune["REMARK_ENG"] = "";
                    drowCommune["DESCRIPTION"] = "";
                  
                    communesTable.Rows.Add(drowCommune);
                }
                // All three tables go to one call, so the stored procedure gets provinces,
                // districts and communes together.
                UpdateNewProvinces(garreriaMain, provincesTable, districtsTable, communesTable);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Sends the three tables as table-valued parameters in a single stored procedure call.
        /// </summary>
        public static void UpdateNewProvinces(GARRERIAMain garreriaMain, DataTable tablePROVINCES, DataTable tableDISTRICTS, DataTable tableCOMMUNES)
        {
            try
            {
                // Encryption is switched off before the command is built; the finally block sets
                // it back to true whether the call succeeds or fails.
                garreriaMain.SetConnectionEncryption(false);

                string sqlCommand = @"USP_IHR_UPDATE_PROVINCES";
                DbCommand cmdPROVINCES = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
                // The command is created from text, then switched to StoredProcedure, so
                // sqlCommand is treated as the procedure name.
                cmdPROVINCES.CommandType = CommandType.StoredProcedure;
                // SqlDbType.Structured sends each DataTable as a table-valued parameter. Its
                // columns are matched to the table type by position, which the TOP 0 schema keeps
                // in database order.
                int pIndex = cmdPROVINCES.Parameters.Add(new SqlParameter("@NewPROVINCES", tablePROVINCES) { SqlDbType = SqlDbType.Structured });
                int disIndex = cmdPROVINCES.Parameters.Add(new SqlParameter("@NewDISTRICTS", tableDISTRICTS) { SqlDbType = SqlDbType.Structured });
                int comIndex = cmdPROVINCES.Parameters.Add(new SqlParameter("@NewCOMMUNES", tableCOMMUNES) { SqlDbType = SqlDbType.Structured });
                int records = garreriaMain.DbMain.ExecuteNonQuery(cmdPROVINCES);
            }
            catch (Exception ex)
            {
                // The error is logged under "UpdateProvinces" and then rethrown, so the caller
                // still sees the failure.
                ExceptionManager.SaveLogError("UpdateProvinces", ex);
                throw ex;
            }
            finally
            {
                // Runs on both success and failure, and always sets encryption to true rather than
                // to the value it had before.
                garreriaMain.SetConnectionEncryption(true);
            }
        }
        #endregion
    }
    #endregion
}
