/*
 * Loads and describes the rows of the Dg_Export_Scheme_Detail table as a data object built on
 * ObjectBase. The constructors optionally fill the DataSet through LoadData and then register the
 * column metadata through LoadFields. Every loader builds a SQL string, clears the current rows
 * where a DataTable already exists, and fills the shared DataSet under TableName. LoadData,
 * LoadEmptyData and LoadDataByID then call LoadOtherDm, which adds the user and export-type lookup
 * tables to the same DataSet only when they are not already there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Export_Scheme_Detail : ObjectBase
    {
        /// <summary>
        /// Loads the rows before registering fields, so LoadFields runs against a DataSet that is
        /// already filled.
        /// </summary>
        public Dg_Export_Scheme_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Export_Scheme_Detail")
        {

            this.LoadData();
            this.LoadFields();

        }

        /// <summary>
        /// Passing isEmpty as true skips the database query, and only the field metadata is built.
        /// </summary>
        public Dg_Export_Scheme_Detail(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Export_Scheme_Detail")
        {
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();

        }
        /// <summary>
        /// Like the two-argument constructor, but it also passes nodanhmuc to the base, and
        /// LoadOtherDm reads that back through NoDanhmuc.
        /// </summary>
        public Dg_Export_Scheme_Detail(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "Dg_Export_Scheme_Detail", nodanhmuc)
        {
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();

        }




        /// <summary>
        /// Each call replaces FieldCollection with eight string columns, and the last argument is
        /// the same comparison of BuildParameterName("UseOrganizationFilter") with "1". The ID
        /// column is named in ExcludedFieldList before base.LoadFields runs, so the base sees both
        /// settings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            
            
            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PS_ID_NUM", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PS_NUM", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_NGACH", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEN_NGACH", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_DV", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEN_DV", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_VTCV", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEN_VTCV", DbType.String, this.GARRERIAMain.BuildParameterName("UseOrganizationFilter") == "1"));
            
            

            this.ExcludedFieldList = "EXPORT_SCHEME_DETAIL_ID,";
            base.LoadFields();
        }



        /// <summary>
        /// Builds the query text by concatenation, choosing one of four forms by two tests: whether
        /// Condittion is non-empty, and whether IsOrganizationFilter is set. When it is set, the
        /// object's own GetOrganizationFilter text is appended. When it is not, the IdManager and
        /// OrgManager filter settings for the current user's organization are appended.
        /// </summary>
        public override void LoadData()
        {
            
            string sql = "Dg_Export_Scheme_Detail_LoadData" + this.TableName + "ORDER BY PS_NUM";


            if (this.Condittion.Length > 0)
            {

                if (this.IsOrganizationFilter == true)
                {

                    sql = sql + "SQL_WITH_CONDITION" + this.Condittion + "_ORGANIZATIONFILTER" + this.GetOrganizationFilter();

                }
                else
                {
                    sql = sql + "SQL_WITH_CONDITION" + this.Condittion + "_ORGANIZATIONFILTER" + GARRERIAMain.IdManager.GetOrganizationFilterSetting(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID) + "_ORGANIZATIONFILTER" + GARRERIAMain.OrgManager.GetOrganizationFilterSetting(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);

                }
            }
            else
            {
                if (this.IsOrganizationFilter == true)
                {
                    sql = sql + "SQL_WITH_CONDITION" + this.GetOrganizationFilter();

                }
                else
                    sql = sql + "SQL_WITH_CONDITION" + GARRERIAMain.IdManager.GetOrganizationFilterSetting(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID) + "_ORGANIZATIONFILTER" + GARRERIAMain.OrgManager.GetOrganizationFilterSetting(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID);

            }

            // The ID field name is appended only when one is configured.
            if (this.IdField.Length != 0)
                sql = sql + "_IDTABLE" + this.IdField;

            // Clears the existing rows first, so a reload replaces the earlier result instead of
            // adding to it.
            if (this.DataTable != null) { this.DataTable.Clear(); }
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

            // The lookup tables are loaded before RefreshDm runs.
            this.LoadOtherDm();
            this.RefreshDm();
        }

        /// <summary>
        /// Loads the table's columns with no rows, for example to prepare a blank table for
        /// entering data. It does not call RefreshDm, unlike LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "Dg_Export_Scheme_Detail_LoadData" + this.TableName + "LIMIT 0";



            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }



        public override void LoadDataByID(object idvalue)
        {
            // The ID value is sent as a command parameter named after IdField and typed as
            // IdFieldType, not written into the SQL text.
            string sql = "Dg_Export_Scheme_Detail_LoadData" + this.TableName + "WHERE {IDFIELD} = {@IDVALUE} " + this.IdField + "IDFIELD" + this.GARRERIAMain.BuildParameterName(this.IdField) + "_IDVALUE";

            if (this.DataTable != null) { this.DataTable.Clear(); }

            DbCommand dbcommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbcommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads the child rows that share one FR_KEY. It does not call LoadOtherDm, so the lookup
        /// tables are not loaded here. A null fr_key throws at the ToString call.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null) { this.DataTable.Clear(); }
            string sql = "Dg_Export_Scheme_Detail_LoadData" + this.TableName + "WHERE FR_KEY = @FR_KEY";
            sql = sql + "ORDER BY PS_NUM";

            DbCommand dbcommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbcommand, "FR_KEY", DbType.String, fr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(dbcommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }



        /// <summary>
        /// Does nothing when NoDanhmuc is set. Each lookup is checked by table name before loading,
        /// so repeated calls reuse tables that are already in the DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Dm_Users") < 0)
                {
                    string sql = "Dg_Export_Scheme_Detail_Dm_Users";


                    DataTable table = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), "CreatedBy");
                    
                    // Joins the UserID values into one comma-separated parameter value, for
                    // example the IDs u1 and u2 give "u1,u2".
                    string str = string.Join(",", table.AsEnumerable().Select(x => x.Field<string>("UserID")).ToArray());


                    sql = "SQL_YCTK_Dm_Users";

                    DbCommand dbcommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(dbcommand, "@StrListId", DbType.String, str);


                    this.GARRERIAMain.DbMain.LoadDataSet(dbcommand, this.DataSet, "Dm_Users");
                }

                if (this.DataSet.Tables.IndexOf("CreatedBy") < 0)
                {

                    // Runs only when no CreatedBy table is in the DataSet yet, passing the UserID
                    // and HoVaTen column names.
                    DataTable mytable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CreatedBy", "UserID", "HoVaTen");
                                       
                }

                 

                if (this.DataSet.Tables.IndexOf("Dm_Export_Type") < 0)
                {

                    // The table from Dg_Dm_Export is named Dm_Export_Type, the same name this
                    // check looks for, so it is added at most once.
                    this.DataSet.Tables.Add(Dg_Export_Type.Dg_Dm_Export(this.GARRERIAMain));

                }

                
               

            }


        }

    }
}
