/*
 * Builds a three-part key over rows fetched by a stored-procedure query, plus the lookup tables
 * the rows refer to, all held in one shared DataSet. LoadData fetches the filtered rows.
 * LoadEmptyData loads only the column layout and then the lookups. LoadFields sets the field
 * metadata and an excluded-column list. Both LoadData and LoadEmptyData put the same three-column
 * primary key on the table, so a row lookup works the same whichever one filled it.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Ceiling_Project : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// The table is filled before the field list is built.
        /// </summary>
        public Dm_Ceiling_Project(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Ceiling_Project")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are read here and only the field metadata is set up.
        /// </summary>
        public Dm_Ceiling_Project(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Dm_Ceiling_Project", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Client_Type_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Segment_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ceiling_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Area", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_Type", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_CeilingCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_GdCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_EdCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_CaCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_BzCode", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedStatus", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedDate", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedPersonId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedReasonReject", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedPersonName", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputTime", DbType.DateTime),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditTime", DbType.DateTime)
            };
            // A comma-separated list of six column names, five of which are also in the field
            // collection above.
            ExcludedFieldList = "Client_Type_Code,Segment_Code,Ceiling_Code,Project,Product_CeilingCode,Area";
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 2 matches no row, so the command returns the table's columns with
            // zero rows.
            string strSql = "SELECT *  FROM  Dm_Ceiling_Project WHERE (1 = 2)";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);

            // ADO.NET rejects this key if any two loaded rows share the same Client_Type_Code,
            // Segment_Code and Project, or if any of these is null; Ceiling_Code is not part of
            // it.
            DataTable.PrimaryKey = new[]
            {
                DataTable.Columns["Client_Type_Code"],
                DataTable.Columns["Segment_Code"],
                DataTable.Columns["Project"]
            };
            // Unlike LoadData, the empty load also pulls in the lookup tables.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // When the NoDanhmuc flag is set, no lookup table is loaded at all.
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only if the shared DataSet lacks a table of that name, so
                // repeated calls keep the first copy.
                if (DataSet.Tables.IndexOf("Dm_Segment") < 0)
                {
                    // Only segments whose Delete_Flag is '0' are kept, sorted by Segment_Code.
                    string strSql = "SELECT *  FROM  Dm_Segment WHERE Delete_Flag = '0' ORDER BY Segment_Code";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, "Dm_Segment");
                }

                if (DataSet.Tables.IndexOf("Dm_Ceiling") < 0)
                {
                    string strSumarryCeiling = "TR_GetListCeilingData";
                    DataTable dtCeiling = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Ceiling", "Dm_Ceiling", strSumarryCeiling);
                }
            }
        }

        public override void LoadData()
        {
            // The array starts with parameter names, but each slot is then overwritten with its
            // value, so only the slot order tells the values apart.
            string[] paralist = new[] { "@criteria", "@username", "@functionname", "@listprOrganizationID" };
            paralist[0] = "TR_GetList_Ceiling_Project";
            paralist[1] = GARRERIAMain.UserInfo.EmployeeId;
            paralist[2] = "TR0003";
            // A semicolon list such as "A;B" becomes "A,B".
            paralist[3] = GARRERIAMain.UserInfo.ListPrOrganizationID.Replace(";",",");
            string strSql = GARRERIAMain.TableManager.ConvertParameter(paralist);
            // When Utils.CheckNull accepts Condittion, Utils.ReplaceBetween rewrites the SQL text
            // around its "Where" using that condition.
            if (Utils.CheckNull(Condittion, string.Empty))
            {
                strSql = Utils.ReplaceBetween(strSql, "Where", Condittion);
            }

            var common = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The result lands in the DataSet under TableName, and the next line reads it back
            // from there.
            GARRERIAMain.DbMain.LoadDataSet(common, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new []
            {
                DataTable.Columns["Client_Type_Code"],
                DataTable.Columns["Segment_Code"],
                DataTable.Columns["Project"]
            };
        }
    }
}
