/*
 * Describes the Dm_Hr_Building table, registering thirteen columns through LoadFields after
 * whatever data loading a constructor chooses. Alongside its own rows, it keeps
 * Dm_Hr_Organization_Structure in the same DataSet. LoadOtherDm adds that table only when it is
 * missing, while RefreshDm fetches it again on every call. One constructor takes a filter
 * condition and calls LoadData only when that condition is not the empty string.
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
	/// <summary>
    /// Ten to, phong cua co quan
	/// </summary>
    public class Dm_Hr_Building : ObjectBase 
    {
        /// <summary>
        /// Khoi tao Dm_Hr_Building
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Building(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hr_Building")
        {
            // Data is loaded first, then the field list is built; the other constructors keep the
            // same order.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tao Dm_Hr_Building
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Building(GARRERIAMain ftsmain, bool isempty)
			:base(ftsmain, "Dm_Hr_Building")
		{
			// Passing true skips LoadData, leaving only the field definitions.
			if ( isempty == false )
			{
				LoadData();
			}
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hr_Building
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Building(GARRERIAMain ftsmain, DataSet ds)
			:base(ftsmain,ds,"Dm_Hr_Building")
		{
			
			// Works on the supplied DataSet without calling LoadData, so any rows must already be
			// in that DataSet.
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hr_Building
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="condition"></param>
        public Dm_Hr_Building(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, "Dm_Hr_Building")
        {
            // The condition is stored on the base object before LoadData can run. An empty string
            // skips loading, while a null condition is not equal to string.Empty and so still
            // leads to LoadData.
            this.Condittion = condition;
            if (this.Condittion != string.Empty)
            {
                LoadData();
            }
            LoadFields();
        }

		/// <summary>
		/// Load Field
		/// </summary>
		public override void  LoadFields()
		{
			// A new list replaces any previous one, so repeated calls do not add duplicate fields.
			this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Building_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Building_Code", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Building_Name", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Building_Type", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Zip_Code", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Phone_No", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fax_No", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WebSite", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, false));
            // Order_Value is registered as Decimal; the twelve columns before it are all strings.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Value", System.Data.DbType.Decimal, false));
        }

        /// <summary>
        /// Load Other DataSet
        /// </summary>
        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 when no table has that name, so this query
            // runs only while the organization structure table is absent from the DataSet.
            if (this.DataSet.Tables.IndexOf("Dm_Hr_Organization_Structure") < 0)
            {
                // The whole table is selected with no filter, and the returned DataTable is not
                // kept in a field.
                DataTable tList = GARRERIAMain.TableManager.AppendTable(this.DataSet, "Dm_Hr_Organization_Structure", "SELECT * FROM Dm_Hr_Organization_Structure", false);
            }
        }

        /// <summary>
        /// RefreshDm
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm there is no existence check, so every call queries
            // Dm_Hr_Organization_Structure again through AppendTable.
            DataTable tList = GARRERIAMain.TableManager.AppendTable(this.DataSet, "Dm_Hr_Organization_Structure", "SELECT * FROM Dm_Hr_Organization_Structure", false);
        }

        /// <summary>
        /// Empty override, so no security function is set for this class.
        /// </summary>
        public override void SetRole()
        {
        }
    }
}
