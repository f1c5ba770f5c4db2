/*
 * Declares two record-set classes over the sys_id_default and sys_id_filter tables, both built on
 * ObjectBase with the same three constructor shapes. Each constructor either loads rows through
 * LoadData or skips loading when isempty is true or a DataSet is supplied. Every constructor then
 * calls LoadFields to register the column metadata. Sys_Id_Filter registers the same first five
 * columns as Sys_Id_Default, which adds descript, create_date and num.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Class Sys_Id_Default
    /// </summary>
    public sealed class Sys_Id_Default : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Public and initialised to an empty string; no constructor here sets it, so it stays
        /// empty until a caller assigns it.
        /// </summary>
        public string parenttablename = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        public Sys_Id_Default(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "sys_id_default")
        {
            // Rows are loaded first, and the column metadata is registered afterwards.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="isempty">true for create a None records empty object</param>
        public Sys_Id_Default(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "sys_id_default")
        {
            // When isempty is true, LoadData is skipped, giving an object that has column metadata
            // but no fetched rows.
            if (isempty)
            {
            }
            else
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="ds">The DataSet</param>
        public Sys_Id_Default(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "sys_id_default")
        {
            // Works on the supplied DataSet, so no query is issued.
            LoadFields();
        }

        /// <summary>
        /// Load and insert FieldInfo of this table to FieldCollection
        /// </summary>
        public override void LoadFields()
        {
            // The list is recreated on each call, so repeated calls replace the entries rather
            // than duplicate them.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "model_code", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "model_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "format", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modify_date", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "descript", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "create_date", System.Data.DbType.DateTime, false));
            // num is registered with DbType.String, so its values are handled as text rather than
            // as numbers.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "num", System.Data.DbType.String, false));
        }
    }

    /// <summary>
    /// Class Sys_Id_Filter
    /// </summary>
    public sealed class Sys_Id_Filter : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Same as the field in Sys_Id_Default: public, empty by default and not set by these
        /// constructors.
        /// </summary>
        public string parenttablename = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        public Sys_Id_Filter(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "sys_id_filter")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="isempty">true for create a None records empty object</param>
        public Sys_Id_Filter(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "sys_id_filter")
        {
            // Branches the same way as Sys_Id_Default: isempty true skips loading, and LoadFields
            // runs either way.
            if (isempty)
            {
            }
            else
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain">The GARRERIAMain</param>
        /// <param name="ds">The DataSet</param>
        public Sys_Id_Filter(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "sys_id_filter")
        {
            // Uses the supplied DataSet without issuing a load.
            LoadFields();
        }

        /// <summary>
        /// Load and insert FieldInfo of this table to FieldCollection
        /// </summary>
        public override void LoadFields()
        {
            // Only five columns are registered here, matching the first five of Sys_Id_Default. A
            // new list is built on each call, which avoids duplicates.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "model_code", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "model_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "format", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_name", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modify_date", System.Data.DbType.DateTime, false));
        }
    }
}
