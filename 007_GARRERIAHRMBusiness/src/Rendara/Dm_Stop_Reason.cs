/*
 * Wraps the table named by TableNameList.Dm_Stop_Reason in ObjectBase. The constructors decide
 * whether rows are loaded and build the column list. AddNew stamps each new row's Code with the
 * next number after the highest code stored. That code comes from a fresh TOP 1 query each time a
 * row is added, not from the rows already in memory.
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
    public class Dm_Stop_Reason : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Builds the column list first, then loads rows.
        /// </summary>
        public Dm_Stop_Reason(GARRERIAMain ftsmain)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Stop_Reason))
        {
            this.LoadFields();
            this.LoadData();

        }

        /// <summary>
        /// Rows load only when isEmpty is true, and the column list is built after that in either
        /// case.
        /// </summary>
        public Dm_Stop_Reason(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Stop_Reason))
        {
            if (isEmpty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Same loading rule as the two-argument form, with NoDanhmuc forwarded to the base
        /// constructor.
        /// </summary>
        public Dm_Stop_Reason(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, Convert.ToString(TableNameList.Dm_Stop_Reason), NoDanhmuc)
        {
            if (isEmpty) this.LoadData();
            this.LoadFields();
        }
        
        #endregion //Constructor

        #region Method
        /// <summary>
        /// Replaces any earlier list; each of the nine columns is resolved through FieldManager
        /// with its DbType and the same true flag.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, true));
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
        /// The base creates the row, and Code is overwritten only when a next code could be
        /// computed; otherwise it keeps what the base gave it.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            DataRow row = base.AddNew();
            string total = GetStopReason();
            if (total != string.Empty)
            {
                row[FieldNames.Dm_Stop_Reason.Code] = total;
            }
            // EndEdit closes any pending edit so the assigned Code is committed before the row is
            // returned.
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Returns the highest code plus one, left-padded with zeros to the width of the current
        /// maximum. For example, "0041" gives "0042". An empty table gives an empty string.
        /// </summary>
        private string GetStopReason()
        {
            // Sorting by length before value makes numeric codes compare as numbers: with "9" and
            // "10", Code DESC alone would pick "9", but LEN first picks "10".
            object result = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(string.Format("SELECT TOP 1 Code FROM {0} ORDER BY LEN(Code) DESC, Code DESC", TableName)));
            if (result != null && result != DBNull.Value)
            {
                try
                {
                    // A code that is not a whole number, or is too large for Int32, throws here
                    // and is swallowed, so an empty string comes back and Code stays unset.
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
