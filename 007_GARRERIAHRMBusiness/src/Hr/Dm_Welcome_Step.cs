/*
 * Describes the Dm_Welcome_Step record for the shared object base. Each constructor hands the main
 * object and the name "Dm_Welcome_Step" to the base class, may call LoadData, and then builds the
 * field list through LoadFields, so the fields are set up after any data load.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Welcome_Step : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Welcome_Step(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Welcome_Step")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing true for isempty skips LoadData, so only the field list is built.
        /// </summary>
        public Dm_Welcome_Step(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Welcome_Step")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Takes an existing DataSet through the base constructor and never calls LoadData here.
        /// </summary>
        public Dm_Welcome_Step(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Welcome_Step")
        {
            LoadFields();
        }
        public Dm_Welcome_Step(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Welcome_Step")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Welcome_Step_Code", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Welcome_Step_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Default_Title", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Default_Content", System.Data.DbType.String, true));
            // Order_Number is declared as DbType.String like the other six fields, not as a
            // number.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Number", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Image_Attach_Id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Menu_Code", System.Data.DbType.String, true));
        }
    }
}
