/*
 * Defines the check type lookup table, Dg_Dm_Type_Check, on top of ObjectBase. Its columns are an
 * ID, a name and the modification user and date.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    public class Dg_Dm_Type_Check : ObjectBase
    {
        /// <summary>
        /// Builds the field list first and then loads the rows.
        /// </summary>
        public Dg_Dm_Type_Check(GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Dm_Type_Check")
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Data is loaded only when isEmpty is false, and always before the field list is built.
        /// </summary>
        public Dg_Dm_Type_Check(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Dm_Type_Check")
        {
            if (isEmpty == false)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        #region Cac ham tu dinh nghia
        /// <summary>
        /// Each call replaces the whole field list. TypeCheckID and ModifiedBy are declared as
        /// AnsiString, TypeCheckName as String and ModifiedDate as DateTime.
        /// </summary>
        public override void LoadFields()
        {

            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TypeCheckID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TypeCheckName", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedBy", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", DbType.DateTime, false));
        }

        #endregion
    }
}
