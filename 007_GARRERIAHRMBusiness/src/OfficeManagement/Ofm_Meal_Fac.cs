/*
 * Describes and loads Ofm_Meal_Fac records through ObjectBase. Each record holds a meal type,
 * names, decimal factor columns Fac01 to Fac15 and several guid references. The single-argument
 * constructor always loads data, and the other skips loading when isempty is true; both then
 * register fields. LoadOtherDm fills the shared data set with lookups: the meal group table built
 * locally by Dm_Meal_Group, plus employee, customer reference and default factor tables loaded
 * through the TableManager.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Fac : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Calls the base class LoadData, since this class does not override it, and then registers
        /// fields.
        /// </summary>
        public Ofm_Meal_Fac(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Meal_Fac")
        {
            LoadData();
            LoadFields();
        }

        public Ofm_Meal_Fac(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ofm_Meal_Fac")
        {
            // With isempty false, this constructor behaves like the single-argument one.
            if(!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Every field here passes false as the last flag, unlike
            // the detail class, where its key columns pass true. Field order follows the list
            // below, not the numbering of the factor names.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerLunchKey", DbType.Guid, false));
            // Shares its name with the key column of the meal group table that LoadOtherDm adds,
            // whose codes are "Client" and "CBCNV".
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MealType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MealName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac01", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac02", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac03", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac04", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac05", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac06", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac07", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FacName", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ModifiedDate", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeKey", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReturnLunchKey", DbType.Guid, false));
            // CustomerRefKey, and FacDefaultKey further down, share their names with the last
            // argument given when LoadOtherDm loads Hre_Customer_Ref and Ofm_Meal_Fac_Default.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerRefKey", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac08", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac09", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac10", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FacDefaultKey", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac11", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac12", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac13", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FacName02", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac14", DbType.Decimal, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fac15", DbType.Decimal, false));
        }

        public override void LoadOtherDm()
        {
            // Unlike the detail class, this method has no NoDanhmuc check. It builds the meal
            // group table in memory rather than asking the TableManager.
            if(this.DataSet.Tables.IndexOf("Ofm_Meal_Group") < 0)
            {
                // The built table is named Ofm_Meal_Group, so the IndexOf test finds it on later
                // calls. Adding a second table with that name would make DataTableCollection.Add
                // throw a DuplicateNameException.
                this.DataSet.Tables.Add(Dm_Meal_Group.GetDataTable(this.GARRERIAMain));
            }
            // Each remaining lookup loads only when its table is missing, so objects sharing one
            // DataSet reuse tables already there.
            if(DataSet.Tables.IndexOf("Hre_Employee") < 0)
            {
                var employeeData = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hre_Employee", "EmployeeName", "CBCNVKey");
            }
            if(DataSet.Tables.IndexOf("Hre_Customer_Ref") < 0)
            {
                var customer_ref = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hre_Customer_Ref", "CustomerRefName", "CustomerRefKey");
            }
            if(DataSet.Tables.IndexOf("Ofm_Meal_Fac_Default") < 0)
            {
                // Unlike the other lookups, this one goes through LoadTableByCommand and passes
                // CompanyKey, Name and FacDefaultKey as its column arguments.
                var meal_fac_default = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Ofm_Meal_Fac_Default", "CompanyKey", "Name", "FacDefaultKey");
            }
        }
    }
}
