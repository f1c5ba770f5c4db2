/*
 * Wraps the Hr_Training_Expense table as an ObjectBase data object whose rows live in a DataSet
 * table named by TableName. Each constructor registers the column descriptions with LoadFields
 * and, unless told the object is empty, calls LoadData. LoadEmptyData fills the table through the
 * V_Hr_Training_Expense view and then loads the training-student lookup table. LoadDataByFrkey
 * refills the same table with only the rows for one FR_Key and expense type, sorted by creation
 * date.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Training
{ 
    public class Hr_Training_Expense : GARRERIA.Base.Classes.ObjectBase
    {
        #region Construction & Destruction
		    /// <summary>
		    /// Always loads data, calling LoadFields first and LoadData second.
		    /// </summary>
		    public Hr_Training_Expense( GARRERIA.Base.Systems.GARRERIAMain ftsmain ) : base( ftsmain, GARRERIA.Global.AccessTableName.Hr_Training_Expense )
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing true for isEmpty skips LoadData. Unlike the one-argument constructor, LoadData
        /// runs before LoadFields here.
        /// </summary>
        public Hr_Training_Expense( GARRERIA.Base.Systems.GARRERIAMain ftsmain , bool isEmpty ) : base( ftsmain, GARRERIA.Global.AccessTableName.Hr_Training_Expense )
        {
            if ( !isEmpty )
            {
                LoadData();
            }
            
            LoadFields();
        }
        /// <summary>
        /// Works like the two-argument constructor but also passes nodanhmuc on to the base
        /// constructor.
        /// </summary>
        public Hr_Training_Expense( GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc ) : base( ftsmain, GARRERIA.Global.AccessTableName.Hr_Training_Expense, nodanhmuc )
        {
            if ( !isEmpty )
            {
                LoadData();
            }
            
            LoadFields();
        }

      
        /// <summary>
        /// Khởi tạo dữ liệu cho các Field của đối tượng
        /// </summary>
        public override void LoadFields()
        {
            // Replaces the whole list, so calling this again drops any earlier entries instead of
            // adding duplicates. Number is the only field registered with false as the last
            // argument.
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Number, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.FR_Key, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.HR_TraningClass, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Student, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Expense_Type, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Amount, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Note, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.CreationDate, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.Global.AccessFieldName.Creator, DbType.String, true));

        }
        #endregion
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup table is loaded.
            if ( !NoDanhmuc )
            {
                // IndexOf returns -1 for a missing table, so the student lookup is loaded at most
                // once per DataSet.
                if ( DataSet.Tables.IndexOf( GARRERIA.Global.AccessTableName.Hr_Training_Student ) < 0 )
                {
                    DataTable dmTable = GARRERIAMain.TableManager.LoadLocalizedTable( DataSet, GARRERIA.Global.AccessTableName.Hr_Training_Student, GARRERIA.Global.AccessTableName.Hr_Training_Student, GARRERIA.Global.AccessViewName.V_Hr_Training_Student );
                }
            }
        }
        public override void LoadEmptyData()
        {
            // The third argument is the Number field, while LoadDataByFrkey passes a WHERE and
            // ORDER BY clause in the same position.
            string sql = GARRERIA.Global.SqlCommand.GetEmptyDataCommand( GARRERIA.Global.AccessViewName.V_Hr_Training_Expense, TableName, GARRERIA.Global.AccessFieldName.Number );

            GARRERIAMain.DbMain.LoadDataSet( GARRERIAMain.DbMain.GetSqlStringCommand( sql ), DataSet, TableName );
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public void LoadDataByFrkey( object fr_key, string expense_Type )
        {

            // DataTable is null before the first load. Clearing it makes the loaded rows replace
            // the old ones instead of being appended.
            if ( DataTable != null )
            {
                DataTable.Clear();
            }

            string sql = GARRERIA.Global.SqlCommand.GetEmptyDataCommand( GARRERIA.Global.AccessViewName.V_Hr_Training_Expense, TableName, "Where FR_Key=@FR_Key and Expense_Type=@Expense_Type Order By CreationDate ASC" );
            Base.Systems.GARRERIADatabase db = GARRERIAMain.DbMain;
            System.Data.Common.DbCommand cmd = db.GetSqlStringCommand( sql );
            // A null fr_key throws a NullReferenceException at ToString.
            db.AddInParameter( cmd, GARRERIA.Global.AccessFieldName.FR_Key, DbType.String, fr_key.ToString() );
            db.AddInParameter( cmd, GARRERIA.Global.AccessFieldName.Expense_Type, DbType.String, expense_Type );

            GARRERIAMain.DbMain.LoadDataSet( cmd, DataSet, TableName );
            // Unlike LoadEmptyData, this method does not call LoadOtherDm afterwards.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
