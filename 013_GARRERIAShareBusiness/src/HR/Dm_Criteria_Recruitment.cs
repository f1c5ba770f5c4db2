/*
 * Describes the Dm_Criteria_Recruitment table to the ObjectBase machinery, following the same
 * pattern as the candidate criteria class. Each constructor either queries, skips the query or
 * adopts a caller's DataSet, and always ends in LoadFields. Loading relies on the inherited
 * LoadData, working from the table name handed to the base constructor. The three hook overrides
 * have empty bodies.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    //=============================================================================
    // Dm_Criteria_Recruitment
    //-----------------------------------------------------------------------------
    // Dinh nghia buoc phong van
    //
    //=============================================================================

    public class Dm_Criteria_Recruitment : ObjectBase
    {

        /// <summary>
        /// Runs the inherited LoadData first, then registers the fields.
        /// </summary>
        public Dm_Criteria_Recruitment(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Criteria_Recruitment")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty set to true leaves the object without rows but still sets up its fields.
        /// </summary>
        public Dm_Criteria_Recruitment(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Criteria_Recruitment")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet as is; only the field list is built.
        /// </summary>
        public Dm_Criteria_Recruitment(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Criteria_Recruitment")
        {
            LoadFields();
        }

        /// <summary>
        /// Also takes the table name from the caller rather than using the fixed name.
        /// </summary>
        public Dm_Criteria_Recruitment(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Criteria_Recruitment")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // Nine columns, all strings, SORT_ORDER included. RECRUITMENT_CODE alone passes false
            // as the last argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>()
                                         {
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_CODE", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENT_CODE", DbType.String, false),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECRUITMENT_NAME", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SORT_ORDER", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_UPDATE", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_INS", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Inactive", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true),
                                         };
        }

        /// <summary>
        /// Empty override: no extra lookup tables are loaded.
        /// </summary>
        public override void LoadOtherDm()
        {

        }

        /// <summary>
        /// Empty override: no function identifier is set.
        /// </summary>
        public override void SetRole()
        {

        }

        /// <summary>
        /// Empty override: refreshing this class does nothing.
        /// </summary>
        public override void RefreshDm()
        {
            
        }
    }
}
