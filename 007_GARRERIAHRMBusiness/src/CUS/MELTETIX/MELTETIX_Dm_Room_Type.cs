/*
 * Describes room types, which carry a Supplier_Id column, and replaces the inherited load with its
 * own query. LoadData selects every row of MELTETIX_Dm_Room_Type into the shared DataSet and sorts
 * by Room_Name only under certain conditions. The constructor calls it before LoadFields.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Room_Type : ObjectBase
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the load inside the constructor
        /// always sees this as empty; a caller must set it and call LoadData again for it to affect
        /// the query.
        /// </summary>
        public string Supplier_Id = string.Empty;
        public MELTETIX_Dm_Room_Type(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Dm_Room_Type", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Room_No", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Room_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Update_Date", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supplier_Id", DbType.String));
        }
        public override void LoadData()
        {
            string lstrSql = "SELECT * FROM MELTETIX_Dm_Room_Type ";
            // Ordering is appended only when both Condittion and Supplier_Id are non-empty; for
            // example, an empty Supplier_Id leaves the plain SELECT with no ORDER BY.
            if (Condittion != string.Empty)
            {
                if (Supplier_Id != string.Empty)
                {
                    lstrSql += " Order By Room_Name";
                }
            }
            DbCommand objSelect = this.GARRERIAMain.DbMain.GetSqlStringCommand(lstrSql);
            GARRERIAMain.DbMain.AddInParameter(objSelect, "Supplier_Id", DbType.String, Supplier_Id);
            GARRERIAMain.DbMain.LoadDataSet(objSelect, DataSet, this.TableName);
        }
    }
}
