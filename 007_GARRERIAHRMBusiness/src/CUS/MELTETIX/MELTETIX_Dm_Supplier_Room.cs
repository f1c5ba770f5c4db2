/*
 * Maps the Dm_Supplier_Room table into the ObjectBase model and adds a filtered load driven by the
 * public Supplier_Id and Room_Type_Id fields. Callers set those fields, then call
 * LoadDataByRoomType, which fills the shared DataSet and points DataTable at the result. Room type
 * and supplier lookup tables are added to the same DataSet on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Xpo;
using GARRERIA.ShareBusiness;
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Supplier_Room : ObjectBase
    {
        /// <summary>
        /// An empty string means no filter on this column; these two fields are read only by
        /// LoadDataByRoomType.
        /// </summary>
        public string Supplier_Id = string.Empty;
        public string Room_Type_Id = string.Empty;
        /// <summary>
        /// isEmpty true skips the initial load, while LoadFields always runs afterwards.
        /// </summary>
        public MELTETIX_Dm_Supplier_Room(GARRERIAMain garreriaMain, bool isEmpty, bool noDanhmuc)
            : base(garreriaMain, "Dm_Supplier_Room", noDanhmuc) //truyền vào tên table
        {
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The list is replaced on each call; Supplier_Id and Room_Type_Id are registered as
            // Guid columns, matching the Guid parameters used when filtering.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Brank_Id", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Brank_Code", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Brank_Name", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Address", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supplier_Id", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Room_Type_Id", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SortOrder", DbType.Int16, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuantityRoomForm", DbType.Int32, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuantityRoomTo", DbType.Int32, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", DbType.Boolean, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_By", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modified_Date", DbType.DateTime, false != false));
        }

        public  string LoadDataByRoomType()
        {
            string strSql = "Select * from [Dm_Supplier_Room] ";
            // The Room_Type_Id condition sits inside the Supplier_Id check. With Supplier_Id set
            // and Room_Type_Id empty, only the supplier filter applies. With Supplier_Id empty, no
            // Where clause is added and every row is loaded, even if Room_Type_Id is set.
            if (!string.Equals(Supplier_Id, string.Empty))
            {
                // The placeholders produced by AddParameterString must correspond to the parameter
                // names Supplier_Id and Room_Type_Id added below.
                strSql += " Where " + GARRERIAMain.SqlHelper.UpperAndLikeString("Supplier_Id") + " = " + GARRERIAMain.SqlHelper.AddParameterString("Dm_Supplier_Room", "Supplier_Id");
                if (!string.Equals(Room_Type_Id, string.Empty))
                {
                    strSql += " and " + GARRERIAMain.SqlHelper.UpperAndLikeString("Room_Type_Id") + " = " + GARRERIAMain.SqlHelper.AddParameterString("Dm_Supplier_Room", "Room_Type_Id");
                }
            }
            
            DbCommand sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Both parameters are always added, even when the SQL has no placeholders for them;
            // their values are the raw strings typed as Guid, or DBNull when empty.
            GARRERIAMain.DbMain.AddInParameter(sqlDbCommand, "Supplier_Id", DbType.Guid, string.Equals(Supplier_Id, string.Empty) ? (object)DBNull.Value : Supplier_Id);
            GARRERIAMain.DbMain.AddInParameter(sqlDbCommand, "Room_Type_Id", DbType.Guid, string.Equals(Room_Type_Id, string.Empty) ? (object)DBNull.Value : Room_Type_Id);
            GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, DataSet, TableName);
            // After filling, DataTable is pointed at the table of this name in the DataSet, so
            // code that reads DataTable sees the loaded rows.
            DataTable = DataSet.Tables[TableName];
            // The result is always an empty string, whether or not any rows were found.
            return "";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Lookups load only when NoDanhmuc is false and the DataSet does not already hold
                // a table of that name.
                if (DataSet.Tables.IndexOf("Room_Type") < 0)
                {
                    DataTable Dm_Supplier_Room_Room_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Room_Type", "Room_Type_Code", "Room_Type_Name");
                }

                if (DataSet.Tables.IndexOf("Supplier") < 0)
                {
                    DataTable Dm_Supplier_Room_Supplier = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Supplier", "Supplier_Code", "Supplier_Name");
                }

            }
        }
    }
}
