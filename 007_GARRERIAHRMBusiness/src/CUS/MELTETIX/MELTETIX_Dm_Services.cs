/*
 * Describes the services table, whose rows point to a supplier through Supplier_Id. Besides the
 * usual constructor pattern of an optional load followed by field setup, it overrides LoadOtherDm
 * to bring the MELTETIX_Suppliers lookup table into the same DataSet, so supplier rows sit next to
 * the services that reference them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Dm_Services : ObjectBase
    {
        public MELTETIX_Dm_Services(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Dm_Services", nodanhmuc)
        {
            // With isEmpty true no rows are read, though the six-column field list is still built.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Services_No", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Services_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supplier_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Update_Date", DbType.DateTime));
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true nothing is loaded, so no supplier lookup table is added.
            if (!NoDanhmuc)
            {
                // Checking for the table first keeps repeated calls from loading MELTETIX_Suppliers
                // into the same DataSet twice.
                if (DataSet.Tables.IndexOf("MELTETIX_Suppliers") < 0)
                {
                    // All columns are requested, sorted by Supplier_Name.
                    DataTable dtbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "MELTETIX_Suppliers", "*", " Order By Supplier_Name");
                }
            }
        }
    }
}
