/*
 * Loads a table of expense types and declares its eight columns, including a Client_Code column.
 * Rows come from the base LoadData, called by the constructors before LoadFields unless isempty is
 * true. Dm_Position is the only lookup table this class loads. LoadOtherDm adds it to the DataSet
 * once, checked by name, and RefreshDm calls the same loader again.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Expense_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Expense_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Expense_Type")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the object starts with no rows but still has its field list.
        /// </summary>
        public Dm_Expense_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Expense_Type")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The two time columns use DbType.Date, so the field metadata carries dates without a
            // time part.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expense_Type", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Expense_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Client_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputTime", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditTime", DbType.Date)
            };
        }

        public override void LoadOtherDm()
        {
            // Loading Position_Code and Description happens only when the DataSet has no table
            // called Dm_Position yet.
            if (DataSet.Tables.IndexOf("Dm_Position") < 0)
            {
                DataTable dtPosition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position", "Position_Code", "Description");
            }
        }

        /// <summary>
        /// This calls LoadLocalizedTable without the IndexOf guard, so the call is made even when
        /// Dm_Position is already present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtPosition = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Position", "Position_Code", "Description");
        }
    }
}
