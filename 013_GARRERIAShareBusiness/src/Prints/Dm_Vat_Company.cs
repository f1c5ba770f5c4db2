/*
 * Wraps the Dm_Vat_Company table, a list of VAT company ids and names with an active flag, in the
 * same ObjectBase catalogue pattern: a constructor loads rows, leaves them empty, or binds to a
 * given DataSet, then LoadFields declares the four columns with VAT_COMPANY_ID as the one marked
 * true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Prints
{
    /// <summary>
    /// Khoi tao DataSet: DM_VAT_COMPANY.
    /// </summary>
    public class Dm_Vat_Company : ObjectBase
    {
        public Dm_Vat_Company(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Vat_Company")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Vat_Company(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Vat_Company")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Vat_Company(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Vat_Company")
        {
            this.LoadFields();
        }
        
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_COMPANY_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_COMPANY_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
        }
        /// <summary>
        /// Assigns the DM_VAT_COMPANY function identifier to this catalogue.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_VAT_COMPANY;
        }
    }
}
