/*
 * Describes the product-type master table so the shared ObjectBase machinery can work with it. The
 * constructor optionally fills the record through the inherited LoadData, then builds the column
 * metadata from FieldManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Master record for product types, one row per Product_Type_No, stored in the
    /// MELTETIX_Dm_Product_Type table.
    /// </summary>
    public class MELTETIX_Dm_Product_Type : ObjectBase
    {
        /// <summary>
        /// Passing isEmpty as true skips loading rows, but LoadFields still runs, so even an empty
        /// record carries its column list.
        /// </summary>
        public MELTETIX_Dm_Product_Type(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MELTETIX_Dm_Product_Type", NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A fresh list is assigned, so calling LoadFields again replaces the five entries
            // rather than adding duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Type_No", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Name", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Update_Date", DbType.DateTime));
        }
    }
}
