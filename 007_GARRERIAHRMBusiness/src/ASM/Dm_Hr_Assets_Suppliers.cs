/*
 * Describes the Dm_Hr_Assets_Suppliers table to ObjectBase with sixteen columns covering supplier
 * identity, contact details, audit users, a status and two timestamps. The alias for
 * GARRERIA.Base.Systems.FieldInfo is needed because System.Reflection, which is also imported,
 * declares its own FieldInfo; without the alias, List<FieldInfo> would be ambiguous. Unlike the
 * sibling classes, the first constructor builds the column list before loading rows. The third
 * constructor forwards an extra NoDanhmuc flag to the base. SetRole binds the table to its CRUD
 * function constant.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

using System.Runtime.Remoting;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Dm_Hr_Assets_Suppliers : ObjectBase
    {
        #region const
        /// <summary>
        /// A public flag that callers can set; it starts as false.
        /// </summary>
        public bool Is_Import= false;
        /// <summary>
        /// A public organization id that starts empty; nothing in this class sets or reads it.
        /// </summary>
        public string mPr_Organization_Id = string.Empty;
        #endregion

        public Dm_Hr_Assets_Suppliers(GARRERIAMain garreRiaMain)
            : base(garreRiaMain, "Dm_Hr_Assets_Suppliers")
        {
            // Here FieldCollection is filled before LoadData runs, which is the reverse of the
            // order in the other constructors.
            LoadFields();
            LoadData();
        }

        public Dm_Hr_Assets_Suppliers(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, "Dm_Hr_Assets_Suppliers")
        {
            // When isempty is true, LoadData is skipped and only the fields are declared.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc goes to the base unchanged, and its effect is decided there.
        /// </summary>
        public Dm_Hr_Assets_Suppliers(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Dm_Hr_Assets_Suppliers", NoDanhmuc)
        {
            // Same rule as the two-argument constructor: isEmpty true means no rows are loaded.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        #region Override
        public override void LoadFields()
        {
            // A fresh list on each call, so running LoadFields twice leaves sixteen columns, not
            // thirty-two.
            FieldCollection = new List<FieldInfo>();

            // For each column, the final argument is true only if its name contains "_Temp_Id_".
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Assets_Suppliers_Code, DbType.String, lang.Assets_Suppliers_Code.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Supplier_Code, DbType.String, lang.Supplier_Code.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Supplier_Id, DbType.String, lang.Supplier_Id.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Supplier_Name, DbType.String, lang.Supplier_Name.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Web_Site, DbType.String, lang.Web_Site.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Name_Contact, DbType.String, lang.Name_Contact.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Mobile_Phone, DbType.String, lang.Mobile_Phone.IndexOf("_Temp_Id_") >= 0));
            // The id column sits in the middle of the list; it is not first as in the sibling
            // tables.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang._Temp_Id_, DbType.String, lang._Temp_Id_.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Address, DbType.String, lang.Address.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Email, DbType.String, lang.Email.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.User_Created, DbType.String, lang.User_Created.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Remark, DbType.String, lang.Remark.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.User_Modified, DbType.String, lang.User_Modified.IndexOf("_Temp_Id_") >= 0));
            // Status is the only integer column, declared as DbType.Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Status, DbType.Int32, lang.Status.IndexOf("_Temp_Id_") >= 0));
            // Both timestamp columns use DbType.DateTime; every other column besides Status is a
            // string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Created_Date, DbType.DateTime, lang.Created_Date.IndexOf("_Temp_Id_") >= 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, lang.Last_Modified_Date, DbType.DateTime, lang.Last_Modified_Date.IndexOf("_Temp_Id_") >= 0));
        }
        public override void SetRole()
        {
            // SetRole stores the constant that the base reads to tie this table to its rights.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_ASSETS_SUPPLIERS;
        }
        #endregion
    }
}
