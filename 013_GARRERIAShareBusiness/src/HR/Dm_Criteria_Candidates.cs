/*
 * Describes the Dm_Criteria_Candidates table to the ObjectBase machinery. Each constructor either
 * queries the table, skips the query, or adopts a caller's DataSet, and every path finishes with
 * LoadFields. The class does not override LoadData, so any query comes from the inherited
 * implementation, working from the table name handed to the base constructor. LoadOtherDm, SetRole
 * and RefreshDm are overridden with empty bodies, so this class adds no related tables and sets no
 * function identifier.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    //=============================================================================
    // Dm_Criteria_Candidates
    //-----------------------------------------------------------------------------
    // Dinh nghia Cau Hoi Danh Gia cho cac vi tri ung tuyen
    //
    //=============================================================================
    public class Dm_Criteria_Candidates : ObjectBase
    {
        /// <summary>
        /// Runs the inherited LoadData before registering fields, in the same order as the company
        /// class.
        /// </summary>
        public Dm_Criteria_Candidates(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Criteria_Candidates")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty set to true skips only the query; the fields are registered either way.
        /// </summary>
        public Dm_Criteria_Candidates(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Criteria_Candidates")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller without issuing any query.
        /// </summary>
        public Dm_Criteria_Candidates(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Criteria_Candidates")
        {
            LoadFields();
        }

        /// <summary>
        /// Also takes the table name from the caller rather than using the fixed name.
        /// </summary>
        public Dm_Criteria_Candidates(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Criteria_Candidates")
        {
            LoadFields();
        }

        //=============================================================================
        // LoadFields
        //-----------------------------------------------------------------------------
        // Load danh sach cac Field can update
        //
        //============================================================================= 
        public override void LoadFields()
        {
            // Ten columns. CRITERIA_CODE is the only entry passing false as the last argument,
            // while every other entry passes true. POINT is the only decimal column; the rest are
            // strings. Unlike Dm_Company, no ExcludedFieldList is assigned here.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>()
                                         {
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_CODE", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CRITERIA_CODE", DbType.String, false),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EVALUATION_CATEGORY_CODE", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CRITERIA_NAME", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POINT", DbType.Decimal, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_UPDATE", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_INS", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Inactive", DbType.String, true),
                                             GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true),
                                         };
        }

        /// <summary>
        /// Empty override: no related lookup tables are added to the DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            
        }

        /// <summary>
        /// Empty override: unlike Dm_Company, no function identifier is assigned.
        /// </summary>
        public override void SetRole()
        {
            
        }

        /// <summary>
        /// Empty override: calling RefreshDm on this class does nothing.
        /// </summary>
        public override void RefreshDm()
        {
            
        }
    }
}
