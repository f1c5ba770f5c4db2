/*
 * Dm_Hr_Relationship ties an ObjectBase to the table "dm_hr_relationship" and follows the same
 * constructor pattern: load then describe fields, skip the load when isempty is true, or wrap a
 * supplied DataSet. LoadFields lists twelve columns, including gender as a fixed-length ANSI
 * string and the composition and composition_to pair. SetRole is the only one in these classes
 * that checks a flag on GARRERIAMain. That flag decides which of two permission fields it sets.
 */
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Relationship : ObjectBase
    {
        #region Contructor
        public Dm_Hr_Relationship(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_relationship")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the object holds no rows until data is loaded some other way, but
        /// FieldCollection is still filled.
        /// </summary>
        public Dm_Hr_Relationship(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_relationship")
        {
            if (isempty == false)
                LoadData();
            LoadFields();

        }

        public Dm_Hr_Relationship(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_relationship")
        {
            LoadFields();
        }

        /// <summary>
        /// Here the base gets ds and the caller's tablename, with "dm_hr_relationship" passed as
        /// the final argument.
        /// </summary>
        public Dm_Hr_Relationship(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_relationship")
        {
            LoadFields();
        }
        #endregion

        #region Override
        public override void LoadFields()
        {
            // The list is recreated on each call, so the twelve columns below never pile up on
            // repeated calls.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "relationship_id", DbType.String, (20 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "relationship_name", DbType.String, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "relationship_type", DbType.Byte, true));
            // grade_number is the only Int32 column; as with the others, (4 != 0) evaluates to
            // true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "grade_number", DbType.Int32, (4 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, (255 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "updated_by", DbType.AnsiString, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.AnsiString, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_active", DbType.Byte, true));
            // gender uses AnsiStringFixedLength, unlike the variable-length AnsiString used for
            // created_by and updated_by.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "gender", DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, (50 != 0)));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "composition", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "composition_to", DbType.AnsiString, true));
        }

        public override void SetRole()
        {
            // When IsCheckSecurityNew is true, only mMIRORIAFunction is set; otherwise only
            // GARRERIAFunction is set, so the other field keeps whatever value it already held.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HRM_RELATIONSHIP;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_HRM_RELATIONSHIP;
        }
        #endregion
    }
}
