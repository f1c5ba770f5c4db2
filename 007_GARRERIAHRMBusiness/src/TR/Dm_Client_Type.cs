/*
 * Loads a table keyed by Client_Code and declares its eight columns for the shared field manager.
 * LoadOtherDm adds a localized copy of the same Dm_Client_Type table to the DataSet once, checked
 * by table name. The row load comes from the base class's LoadData, which the constructors call
 * before LoadFields unless isempty is true.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Client_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Client_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Client_Type")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Unlike the Dm_Ceiling_Project form, this overload has no flag to pass on to the base
        /// constructor.
        /// </summary>
        public Dm_Client_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Client_Type")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // InputTime and LastEditTime are declared as DbType.Date here, not DbType.DateTime.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Client_Code", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Client_Name", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Client_Parent", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InputTime", DbType.Date),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditUserId", DbType.String),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LastEditTime", DbType.Date)
            };
        }

        public override void LoadOtherDm()
        {
            // The guard uses the table name, so a table already in the DataSet under
            // "Dm_Client_Type" stops this load.
            if (DataSet.Tables.IndexOf("Dm_Client_Type") < 0)
            {
                DataTable dtClienttype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Client_Type", "Client_Code", "Client_Name");
            }
        }
    }
}
