/*
 * Loads flight rows with a hand-built SELECT that can carry a condition set by the caller. It can
 * also pull three related lookup tables into the same DataSet. The constructor runs the overridden
 * LoadData below unless isEmpty is set, and then LoadFields lists fourteen columns. Day_Start and
 * Day_End are public date values set when the object is built.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Flight schedule list kept in table MELTETIX_DM_FLIGHT_INFORMATION. It holds each flight's
    /// departure and arrival airport, its date and time, and who created it.
    /// </summary>
    public class MELTETIX_Dm_Flight_Infomation : ObjectBase
    {
        /// <summary>
        /// Both are set to the current local time when the instance is created.
        /// </summary>
        public DateTime Day_Start = System.DateTime.Now;
        public DateTime Day_End = System.DateTime.Now;

        public MELTETIX_Dm_Flight_Infomation(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MELTETIX_DM_FLIGHT_INFORMATION", NoDanhMuc)
        {
            // LoadData here resolves to the override in this class, so creating the object runs
            // the flight query unless isEmpty is true.
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt as new on each call. Its fourteen entries cover the route and
            // its times, the creator's employee number, name and timestamp, DEL_IF and LOCK_MODE.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLIGHT_CODE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRPORTCODE_START", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_START", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_START", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRPORTCODE_END", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_END", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_END", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SORT", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPNO_CREATED", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FULLNAME_CREATED", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATETIME_CREATED", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEL_IF", DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOCK_MODE", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // The related tables are loaded only when the object was built with NoDanhMuc set to
            // false.
            if (!this.NoDanhmuc)
            {
                // Each lookup is loaded only if the DataSet has no table of that name yet, so
                // calling LoadOtherDm again does not reload tables already present.
                if (this.DataSet.Tables.IndexOf("HR_DM_ORG") < 0)
                {
                    // The unit table is read from the view v_HR_DM_ORG and stored in the DataSet
                    // under the name HR_DM_ORG.
                    DataTable table = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_DM_ORG", "v_HR_DM_ORG", "");
                }
                if (this.DataSet.Tables.IndexOf("SYS_USER") < 0)
                {
                    DataTable user = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_USER", "V_SYS_USER", "");
                }
                if (this.DataSet.Tables.IndexOf("GEN_OBJECT") < 0)
                {
                    DataTable gen = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "GEN_OBJECT", "gen_object", "");
                }
            }
        }

        public override void LoadData()
        {
            string str = "SELECT * FROM MELTETIX_DM_FLIGHT_INFORMATION";
            if (Tools.CompareTwoObject(this.Condittion, string.Empty))
            {
                // The where 1 = 1 clause gives AddCondition a base to which it attaches
                // Condittion, whatever that condition holds.
                str = Tools.AddCondition(str, " where 1 = 1", this.Condittion);
            }
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // Rows fill the DataSet table named by TableName, which is MELTETIX_DM_FLIGHT_INFORMATION.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
        }
    }
}
