/*
 * Wraps the MELTETIX_Img_Promotional table as a business object. The constructor can fill the
 * DataSet first, then it always builds the column list. LoadData reads the table's rows, narrowed
 * by an optional Condittion clause. LoadOtherDm adds two lookup tables, Supplier and Promotional,
 * to the same DataSet, only when NoDanhmuc is false and only if they are not already there.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Img_Promotional : ObjectBase
    {
        public string Supplier_Id = string.Empty;
        public string Img_Type = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool is_Background;
        public string Fr_Key = string.Empty;
        public MELTETIX_Img_Promotional(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, "", NoDanhmuc)
        {

            // When isEmpty is true, nothing is read, and the object starts with an empty DataSet
            // for this table. LoadData runs before LoadFields, so it cannot rely on
            // FieldCollection.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {

            // Each name is a non-empty literal, so the fourth argument is true for every entry.
            // Columns not in this list are still fetched by SELECT *.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Supplier_Id]", DbType.String, "[Supplier_Id]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Day_Start]", DbType.String, "[Day_Start]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Day_End]", DbType.String, "[Day_End]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Img_Type]", DbType.String, "[Img_Type]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[is_Background]", DbType.Int32, "[is_Background]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Fr_Key]", DbType.String, "[Fr_Key]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Username_Create]", DbType.String, "[Username_Create]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Datetime_Create]", DbType.String, "[Datetime_Create]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Username_Modify]", DbType.String, "[Username_Modify]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Datetime_Modify]", DbType.String, "[Datetime_Modify]".Length != 0),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "[Remark]", DbType.String, "[Remark]".Length != 0),
            };
        }
        public override void LoadData()
        {
            var sql = "SELECT * FROM [MELTETIX_Img_Promotional]";
            // Condittion is pasted in raw after one space, so it must be full SQL text. For
            // example, "WHERE Supplier_Id = 'S1'" gives SELECT * FROM [MELTETIX_Img_Promotional]
            // WHERE Supplier_Id = 'S1'.
            if (Condittion != string.Empty)
            {
                sql = string.Concat(sql, " ", Condittion);
            }
            DbCommand SqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(SqlCommand, DataSet, TableName);
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table has that name. This check keeps repeated calls
                // from adding a second Supplier table. The condition 1=0 is false for every row.
                if (DataSet.Tables.IndexOf("Supplier") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Supplier", "[id],[Name]", "1=0");

                if (DataSet.Tables.IndexOf("Promotional") < 0)
                {
                    // The id and Name columns take the default string type. Each list item becomes
                    // one row, in list order. An empty list still adds the table, with no rows.
                    List<ItemCombobox> lstProImg = MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.GetProImg(GARRERIAMain);
                    DataTable dtProImg = new DataTable();
                    dtProImg.TableName = "Promotional";
                    DataColumn dcid = dtProImg.Columns.Add("id");
                    DataColumn dcName = dtProImg.Columns.Add("Name");
                    foreach (var pro in lstProImg)
                    {
                        DataRow row = dtProImg.NewRow();
                        row["id"] = pro.Id;
                        row["Name"] = pro.Name;
                        dtProImg.Rows.Add(row);
                    }
                    DataSet.Tables.Add(dtProImg);
                }
            }
        }
    }
}
