/*
 * Maps the Dm_Supplier_Convenient table into the shared ObjectBase model. The constructor can load
 * rows, then always registers column metadata. One row can be fetched by Convenient_Id, and
 * supplier and user lookup tables are added to the same DataSet on demand.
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
    public class MELTETIX_Dm_Supplier_Convenient : ObjectBase
    {
        /// <summary>
        /// When isEmpty is true the initial load is skipped, but LoadFields still runs afterwards,
        /// so the field list is always set.
        /// </summary>
        public MELTETIX_Dm_Supplier_Convenient(GARRERIAMain garreriaMain, bool isEmpty, bool noDanhmuc)
            : base(garreriaMain, "Dm_Supplier_Convenient", noDanhmuc) //truyền vào tên table
        {
            if (!isEmpty)
                LoadData(); 
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The list is replaced on each call, so repeated calls do not duplicate entries; every
            // column gets the same last argument, which evaluates to false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Convenient_Id", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supplier_Id", DbType.Guid, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Convenient_Code", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Convenient_Name", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SortOrder", DbType.Int16, false != false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Active", DbType.Boolean, false != false));
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The placeholder name built here must match the parameter name added below for the
            // value to bind.
            string strSql = "Select * from [Dm_Supplier_Convenient] where Convenient_Id = " + GARRERIAMain.BuildParameterName("Convenient_Id");
            DbCommand sqlDbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // fr_key is turned to text and parsed, so a null key or a non-Guid string throws
            // before any query runs.
            GARRERIAMain.DbMain.AddInParameter(sqlDbCommand, "Convenient_Id", DbType.Guid, Guid.Parse(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(sqlDbCommand, DataSet, TableName);
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
				
                // Each lookup is loaded only when the DataSet has no table of that name, so
                // repeated calls, or a DataSet that already holds it, do not load it twice.
                if (DataSet.Tables.IndexOf("Supplier") < 0)
                {
                    DataTable Dm_Supplier_Convenient_Supplier = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Supplier", "Supplier_Code", "Supplier_Name");
                }

                if (DataSet.Tables.IndexOf("System_User") < 0)
                {
                    DataTable Dm_Supplier_Convenient_System_User = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "System_User", "User_Id", "User_FullName");
                }
            }
        }
    }
}
