/*
 * Describes a record over the DM_Interview_Content table. Constructors give the table name to the
 * base class, read rows through LoadData or accept a DataSet, and then call LoadFields, which
 * registers six columns and their types. SetRole assigns the older GARRERIAFunction right, and
 * CheckBusinessRules adds no rules of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Interview_Content : ObjectBase
    {
        public Dm_Interview_Content(GARRERIAMain ftsmain)
            : base(ftsmain , "DM_Interview_Content")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Interview_Content(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_Interview_Content")
        {
            // Rows are read when isempty is true, the reverse of the warning and zodiac records.
            if (isempty)
                LoadData();
            LoadFields();
        }

        public Dm_Interview_Content(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_Interview_Content")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Type is declared as Int32 on this table, unlike the string Type column of DM_Images;
            // the list is rebuilt on each call.
            base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pk_Seq", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Content", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.Int32, false));
        }
        /// <summary>
        /// Assigns only the older GARRERIAFunction right, whatever IsCheckSecurityNew says.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_INTERVIEW_CONTENT;
        }
        /// <summary>
        /// Defers entirely to the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
