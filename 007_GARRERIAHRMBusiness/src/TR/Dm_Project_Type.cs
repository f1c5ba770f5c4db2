/*
 * Describes the project-type lookup table for the shared ObjectBase machinery. The constructors
 * run the inherited loading, LoadFields registers five columns, and LoadOtherDm adds a
 * Dm_Sub_Service_Line table to the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Project_Type : GARRERIA.Base.Classes.ObjectBase
    {
        #region Initial
        /// <summary>
        /// LoadData runs first, and FieldCollection is replaced only after it has run.
        /// </summary>
        public Dm_Project_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Project_Type")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped, but the field list is still built.
        /// </summary>
        public Dm_Project_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Project_Type")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion Initial
        #region Load Fields

        /// <summary>
        /// A new list is assigned on each call, so a repeat call does not duplicate entries. Active
        /// is registered as Int32 and the other fields as String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Project_Type_ID", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Project_Type_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Active", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Attr_Name", System.Data.DbType.String, true));
        }

        #endregion
        #region Load other DataTable
        /// <summary>
        /// IndexOf returns -1 for an absent name, so the loader is called only when the DataSet
        /// lacks that table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if(this.DataSet.Tables.IndexOf("Dm_Sub_Service_Line") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                    "Dm_Sub_Service_Line",
                    "GARRERIA.HRMBusiness.TR.Dm_Service_Line",
                    "GARRERIA.HRMBusiness.TR.IDm_Service_Line");
            }
        }
        #endregion
    }
}
