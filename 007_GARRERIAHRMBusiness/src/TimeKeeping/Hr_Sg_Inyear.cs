/*
 * Loads, creates and validates Hr_Sg_Inyear rows. The constructors decide whether to fetch an
 * empty table through query "user106", register column metadata, and add the dm_emp and Dm_den_bu
 * lookup tables to the same DataSet. LoadData runs query "user101" over the Start_day to End_day
 * range, so callers set those dates first. New rows are stamped with the current user as creator.
 * CheckBusinessRules stops at the first live row missing ma, ten or starttime_make, and IsUpdate
 * turns true after a save that completes.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Sg_Inyear : ObjectBase
    {
        public Hr_Sg_Inyear(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Sg_Inyear")
        {
            // LoadEmptyData already calls LoadOtherDm, so LoadOtherDm runs twice here. The second
            // call adds nothing because each lookup table is loaded only when it is absent.
            LoadEmptyData(); LoadFields();
            LoadOtherDm();
        }

        public Hr_Sg_Inyear(GARRERIAMain ftsmain, DataSet dataset)
            : base(ftsmain, dataset, "Hr_Sg_Inyear", true)
        {
            LoadFields();
            LoadOtherDm();
        }
        public Hr_Sg_Inyear(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Sg_Inyear")
        {
            // When isempty is true, no table and no field metadata are loaded. Only the lookup
            // tables are added.
            if (!isempty) { LoadEmptyData(); LoadFields(); }
            LoadOtherDm();
        }

        public Hr_Sg_Inyear(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Sg_Inyear")
        {
            LoadEmptyData(); LoadFields();
        }
        string no = string.Empty;
        /// <summary>
        /// Both dates default to today. Calling LoadData without setting them therefore queries a
        /// single day.
        /// </summary>
        DateTime start_day = DateTime.Today, end_day = DateTime.Today;
        public DateTime Start_day
        {
            get { return start_day; }
            set { start_day = value; }
        }

        public DateTime End_day
        {
            get { return end_day; }
            set { end_day = value; }
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.AnsiStringFixedLength)); //0
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ma", DbType.AnsiStringFixedLength)); // 1
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ten", DbType.AnsiStringFixedLength)); // 2
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dmnsnv", DbType.AnsiStringFixedLength)); //3
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fullname", DbType.AnsiStringFixedLength)); //4
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dmphong", DbType.AnsiStringFixedLength)); //5
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fullname1", DbType.AnsiStringFixedLength)); //6
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "starttime_make", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InSerial_No", DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "inoutdate", DbType.Date));//9
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dmnguon", DbType.AnsiStringFixedLength));//10
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, fields_note, DbType.AnsiStringFixedLength));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "creator", DbType.AnsiStringFixedLength));

            ExcludedFieldList = "qty,priceqd";

        }

        public override void LoadData()
        {
            try
            {
                // Existing rows are cleared first, so a reload replaces the table's contents
                // instead of appending to them.
                if (DataTable != null) DataTable.Clear();

                string sqlCmd = SQLCommand["user101"];
                // The dates go into the SQL text as quoted literals in place of @nbd and @nkt.
                // They are also attached as the starttime_make and endtime_make parameters.
                sqlCmd = sqlCmd.Replace("@nbd", GARRERIAMain.SqlGenerator.DateQuote(start_day));
                sqlCmd = sqlCmd.Replace("@nkt", GARRERIAMain.SqlGenerator.DateQuote(end_day));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "starttime_make", DbType.Date, start_day);
                GARRERIAMain.DbMain.AddInParameter(cmd, "endtime_make", DbType.Date, end_day);

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                // The table reference is re-read from the DataSet after the fill, because the fill
                // may have created the table under TableName.
                DataTable = DataSet.Tables[TableName];
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }
        /// <summary>
        /// load rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            if (DataTable != null) DataTable.Clear();
            string sqlCmd = SQLCommand["user106"];

            sqlCmd = ReplaceFromToTable(sqlCmd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["creator"] = GARRERIAMain.UserInfo.UserID; //Them du lieu mac dinh cho phieu cu
            return dr;
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_SG_INYEAR;
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup is loaded at most once per
            // DataSet. RefreshDm is the path that reloads them unconditionally.
            if (DataSet.Tables.IndexOf("dm_emp") < 0)
            {
                DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_emp", "dmnsnv", "fullname");
            }
            if (DataSet.Tables.IndexOf("Dm_den_bu") < 0)
            {
                DataTable mydm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_den_bu", "G2", "fullname");
            }
        }
        public override void RefreshDm()
        {
            DataTable v = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_emp", "dmnsnv", "fullname");
            DataTable mydm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_den_bu", "G2", "fullname");
        }

        public override void UpdateData()
        {
            base.UpdateData();
            // The flag is set only if the base save returns without throwing. Nothing in this
            // class resets it.
            IsUpdate = true;
        }
        public bool IsUpdate = false;

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The counter advances only for rows that are not deleted, so it numbers the visible
            // rows. For example, if it starts at 1 and the second row is deleted, the third row is
            // reported as 2.
            int i = GARRERIAConstant.IndexToShowRow;


            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // ToString on DBNull yields an empty string, so a null ma fails this check the
                    // same way a blank one does. The checks run in the order ma, ten,
                    // starttime_make, and only the first failure is reported.
                    if (dr["ma"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("WarningRequireFields", "Mã"), TableName, IdField, i);
                    }
                    else if (dr["ten"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("WarningRequireFields", "Tên"), TableName, IdField, i);
                    }
                    else if (dr["starttime_make"] == null || dr["starttime_make"] == DBNull.Value)
                    {
                        throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("WarningRequireFields", "Ngày tạo"), TableName, IdField, i);
                    }
                    i++;
                }
            }
        }
    }
}
