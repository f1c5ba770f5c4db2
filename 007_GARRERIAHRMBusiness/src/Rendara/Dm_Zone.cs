/*
 * Wraps the Dm_Zone table in ObjectBase. The constructors decide whether rows load and build an
 * eight-column list. LoadOtherDm pulls the Dm_Comp table into the shared DataSet. AddNew fills
 * each new row's Code with the next number after the highest stored code, read by a TOP 1 query
 * against Dm_Zone at the moment the row is added.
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
    public class Dm_Zone : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Builds the column list, then loads rows.
        /// </summary>
        public Dm_Zone(GARRERIAMain ftsmain)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Zone))
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Rows load only when isEmpty is true.
        /// </summary>
        public Dm_Zone(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Zone))
        {
            if (isEmpty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Same loading rule, with NoDanhmuc forwarded to the base so LoadOtherDm can read it.
        /// </summary>
        public Dm_Zone(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Zone), NoDanhmuc)
        {
            if (isEmpty) this.LoadData();
            this.LoadFields();
        }
        
        #endregion //Constructor

        #region Method
        /// <summary>
        /// No ID column is registered here, unlike the other classes shown; eight columns in all.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Desc", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsActive", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrBy", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrD", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CrTm", DbType.Time, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DmCompID", DbType.Int32, true));
        }

        /// <summary>
        /// Adds Dm_Comp at most once; it is skipped when NoDanhmuc is set or a table of that name
        /// is already in the DataSet, so repeated calls do not load it twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMDataAccess.TableNameList.Dm_Comp) < 0)
                {
                    // The table is loaded into this object's own DataSet, keyed on the Dm_Comp ID
                    // field.
                    DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMDataAccess.TableNameList.Dm_Comp, GARRERIA.HRMDataAccess.FieldNames.Dm_Comp.ID, GARRERIA.HRMDataAccess.FTSSQLTable.Dm_Comp);
                }
            }
        }

        /// <summary>
        /// Base row first, Code overwritten only when GetZone returns a value, then EndEdit commits
        /// it.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            DataRow row = base.AddNew();
            string total = GetZone();
            if (total != string.Empty)
            {
                row[FieldNames.Dm_Zone.Code] = total;
            }
            row.EndEdit();
            return row;
        }

        private string GetZone()
        {
            // Queries Dm_Zone by name rather than through TableName; ordering by length first
            // means "100" beats "99".
            object result = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("SELECT TOP 1 Code FROM Dm_Zone ORDER BY LEN(Code) DESC, Code DESC"))); 
            if (result != null && result != DBNull.Value)
            {
                try
                {
                    // Example: "099" gives 100, padded to "100"; "999" gives 1000, which exceeds
                    // the pad width and stays "1000". A non-numeric code throws, and the method
                    // ends with an empty string.
                    int total = Convert.ToInt32(result) + 1;
                    return total.ToString().PadLeft(result.ToString().Length, '0');
                }
                catch (Exception)
                {
                }
            }
            return string.Empty;
        }
        #endregion
    }
}
