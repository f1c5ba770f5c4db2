/*
 * Wraps the table named by TableNameList.Mes_Factory_Error in ObjectBase with five columns. Rows
 * are either read from the database or, through the third constructor, taken from a DataSet the
 * caller already holds. LoadOtherDm adds the Dm_Comp table to the DataSet when it is missing, and
 * SetRole is overridden with an empty body.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Classes;
using System.Windows.Forms;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Factory_Error : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Loads rows first, then builds the column list.
        /// </summary>
        public Mes_Factory_Error(GARRERIAMain ftsmain)
            : base(ftsmain, Convert.ToString(TableNameList.Mes_Factory_Error))
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Rows load only when isempty is false.
        /// </summary>
        public Mes_Factory_Error(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Convert.ToString(TableNameList.Mes_Factory_Error))
        {
            if (!isempty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Hands the caller's DataSet and table name to the base and never calls LoadData, so the
        /// rows are whatever that DataSet already holds.
        /// </summary>
        public Mes_Factory_Error(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, Convert.ToString(TableNameList.Mes_Factory_Error))
        {
            this.LoadFields();
        }
        
        #endregion //Constructor

        #region Method
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Int32, true));
        }

        /// <summary>
        /// Empty override, so no role setup runs for this class.
        /// </summary>
        public override void SetRole()
        {
        }

        /// <summary>
        /// Loads Dm_Comp at most once; it is skipped when NoDanhmuc is set or the table already
        /// exists in the DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableNameList.Dm_Comp) < 0)
                {
                    DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMDataAccess.TableNameList.Dm_Comp, GARRERIA.HRMDataAccess.FieldNames.Dm_Comp.ID, GARRERIA.HRMDataAccess.FTSSQLTable.Dm_Comp);
                }
            }
        }
        #endregion
    }
}
