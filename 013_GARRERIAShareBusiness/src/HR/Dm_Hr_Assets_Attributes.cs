/*
 * Describes the Dm_Hr_Assets_Attributes table for the ObjectBase framework. Each constructor
 * passes the table name to the base class. Depending on its arguments, it then calls LoadData, and
 * it always finishes with LoadFields, which registers the six columns with their database types.
 * One constructor also records an employee id before loading, and SetRole assigns no security
 * function.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Hr_Assets_Attributes : ObjectBase 
	{
        /// <summary>
        /// Stays empty unless the employee_id constructor sets it; no other member in this class
        /// reads or changes it.
        /// </summary>
        private string Employee_Id = string.Empty;

        /// <summary>
        /// Khoi tao Dm_Hr_Assets_Attributes
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Assets_Attributes(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Assets_Attributes")
        {
            // Data is loaded before the field list is built, the same order that every loading
            // constructor in this class follows.
            LoadData();
            LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hr_Assets_Attributes
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Assets_Attributes(GARRERIAMain ftsmain, bool isempty)
			:base(ftsmain, "Dm_Hr_Assets_Attributes")
		{
			// Passing true skips LoadData, so the object holds only its field definitions.
			if ( isempty == false )
			{
				LoadData();
			}
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hr_Assets_Attributes
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Assets_Attributes(GARRERIAMain ftsmain, DataSet ds)
			:base(ftsmain,ds,"Dm_Hr_Assets_Attributes")
		{
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hr_Assets_Attributes
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employee_id"></param>
        public Dm_Hr_Assets_Attributes(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Dm_Hr_Assets_Attributes")
        {
            // The value is stored before LoadData is called, so it is already set while loading
            // runs.
            Employee_Id = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao Dm_Hr_Assets_Attributes
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Assets_Attributes(GARRERIAMain ftsmain,DataSet ds,string tablename)
			:base(ftsmain,ds,tablename,"Dm_Hr_Assets_Attributes")
		{
			LoadFields();
		}

		/// <summary>
		/// Load Field
		/// </summary>
		public override void LoadFields()
		{
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries. The order of the adds below is the order kept in FieldCollection.
            this.FieldCollection = new List<FieldInfo>();

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Assets_Attr_Id", System.Data.DbType.String, false ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assets_Attr_Code", System.Data.DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Assets_Attr_Name", System.Data.DbType.String, false ));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Note", System.Data.DbType.String, false ));
			// Order_Value is the only numeric column; every other column here is registered as a
			// string.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"Order_Value", System.Data.DbType.Decimal, false ));

		}

        /// <summary>
        /// Left empty, so this class assigns no security function of its own.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
