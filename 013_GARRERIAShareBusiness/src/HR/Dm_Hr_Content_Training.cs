/*
 * Describes Dm_Hr_Content_Training as a business object on ObjectBase, using the same constructor
 * pattern: an optional LoadData, then LoadFields. LoadOtherDm adds four related lookup tables to
 * the shared DataSet. LoadEmptyData calls it after fetching empty column layouts, and RefreshDm
 * reloads two of those lookups. A static helper reads one Content_Training_Code by Id directly
 * from the database without needing an instance. A constructor flag lets callers skip the lookup
 * tables altogether.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Security;

using DevExpress.XtraReports.UI;

using System.Xml.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Content_Training : ObjectBase
    {
        public Dm_Hr_Content_Training(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Content_Training")
        {
            LoadData();
            LoadFields();

        }

        public Dm_Hr_Content_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Hr_Content_Training")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Hr_Content_Training(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Hr_Content_Training")
        {
            LoadFields();
        }

        public Dm_Hr_Content_Training(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Hr_Content_Training")
        {
            LoadFields();
        }

        /// <summary>
        /// The nodanhmuc flag is passed to the base constructor. LoadOtherDm checks NoDanhmuc and
        /// skips every lookup load when it is true.
        /// </summary>
        public Dm_Hr_Content_Training(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Hr_Content_Training", nodanhmuc)
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        //override chức năng load field cho từng đối tượng
        public override void LoadFields()
        {
            // Twelve fields are registered, all as DbType.String with the same true flag.
            // User_Editted is then listed as excluded rather than added here.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Content_Training_Id", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Content_Training_Code", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "T_N", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "T_E", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "T_Kv", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "T_loai", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_N", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_E", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_Kv", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "D_loai", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "KQ", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cpdt", DbType.String, true));

            //Các trường không xuất hiện trong DataSet
            base.ExcludedFieldList = "User_Editted";
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_CONTENT_TRAINING;
        }

        public override void LoadOtherDm()
        {
            // Each of the four lookup tables is loaded only if the DataSet has no table of that
            // name yet. Repeated calls, or a DataSet shared with other objects, therefore do not
            // load a table twice.
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("Dm_Hr_Category_Training") < 0)
                {
                    DataTable dt4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Training", "Dm_Hr_Category_Training", "all");
                }
                if (DataSet.Tables.IndexOf("Dm_Hr_Category_Training_Detail") < 0)
                {
                    DataTable dt5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Training_Detail", "Dm_Hr_Category_Training_Detail", "all");
                }
                if (DataSet.Tables.IndexOf("Dm_Hr_Category_Criteria_Scoring_Group") < 0)
                {
                    DataTable dt6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Criteria_Scoring_Group", "Dm_Hr_Category_Criteria_Scoring_Group", "all");
                }
                if (DataSet.Tables.IndexOf("Dm_Hr_Category_Criteria_Scoring_Results") < 0)
                {
                    DataTable dt7 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Criteria_Scoring_Results", "Dm_Hr_Category_Criteria_Scoring_Results", "all");
                }
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads without checking NoDanhmuc or whether the table
            // already exists. It touches only the two training category tables, loading the detail
            // table first, and leaves the two scoring tables alone.
            DataTable dt_Hr_Category_Training_Detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Training_Detail", "Dm_Hr_Category_Training_Detail", "all");
            DataTable dt_Hr_Category_Training = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Hr_Category_Training", "Dm_Hr_Category_Training", "all");
        }
        /// <summary>
        /// Despite its name, the method returns the Content_Training_Code column for the given Id,
        /// or an empty string.
        /// </summary>
        public static String GetContent_Training_Name(GARRERIAMain garreriaMain, string Content_Training_Id)
        {
            // Ids of seven characters or fewer, including the empty string, skip the query and
            // return an empty string. An eight-character Id is looked up. A null Id throws here
            // because Length is read first.
            if(Content_Training_Id.Length > 7)
            {
                // The placeholder comes from BuildParameterName and the value is bound as a string
                // parameter below, so the Id is never concatenated into the SQL text.
                String strQry = "SELECT Content_Training_Code FROM Dm_Hr_Content_Training WHERE Content_Training_Id = "
                           + garreriaMain.BuildParameterName("Content_Training_Id");
                DbCommand dbcomnd = garreriaMain.DbMain.GetSqlStringCommand(strQry);
                garreriaMain.DbMain.AddInParameter(dbcomnd, "Content_Training_Id", DbType.String, Content_Training_Id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(dbcomnd, "Dm_Hr_Content_Training");
                // Only the first matching row is read. With no match, control falls through to the
                // empty-string return.
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0]["Content_Training_Code"].ToString();
                }
            }    
            return "";
        }

        public override void LoadEmptyData()
        {
            // With TableNameOrig equal to Dm_Hr_Content_Training, the joined command becomes
            // SELECT * FROM [dbo].[Dm_Hr_Content_Training] WHERE 1 = 2; SELECT * FROM
            // [dbo].[Hr_Content_Training] WHERE 1 = 2.
            var texts = new[]
            {
                    "SELECT * FROM [dbo].[{2}] WHERE 1 = 2",
                    "SELECT * FROM [dbo].[{3}] WHERE 1 = 2",
                    };

            // Format arguments 2 and 3 are used and the rest are ignored. The WHERE 1 = 2 selects
            // return only column layouts with no rows; the first one is this table's layout.
            var sqlDetail = string.Format(
                   string.Join("; ", texts), "Hr_Content_Training", "TableName", TableNameOrig, "Hr_Content_Training", TableNameOrig, "Dm_Hr_Content_Training", TableNameOrig, "Dm_Hr_Content_Training");
            
            // Both result sets go through one LoadDataSet call under TableName, but only the table
            // under TableName is read back into DataTable.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlDetail), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookup tables are added after the empty layout, so an empty object still has its
            // related tables unless NoDanhmuc is set.
            this.LoadOtherDm();
        }
    }
}
