/*
 * Describes another ObjectBase-backed table. Its three constructors differ in whether the base
 * receives a NoDanhmuc flag and whether data is loaded; each one sets IsCheckId and builds the
 * field list. LoadFields registers seven columns, one of them typed Int32. The LoadDataByID
 * override runs a parameterized query that refills the shared DataSet for a single id and then
 * calls LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

/// <summary> 
/// Purpose	: Mes_Tmp_Update_Config Danh mục
/// </summary>
namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Tmp_Update_Config : ObjectBase
    {
        /// <summary>
        /// Unlike the other constructors, this one builds the fields before loading data, so
        /// FieldCollection already exists when LoadData runs.
        /// </summary>
        public Mes_Tmp_Update_Config(GARRERIAMain ftsmain)
            : base(ftsmain, A.A0S0F0Y1[A.A0W0L2l7[1137]])
        {
            // Danh mục không có mẫu tin rỗng
            IsCheckId = A.A0W0L2l7[633] != 0;
            LoadFields();
            LoadData();
        }

        public Mes_Tmp_Update_Config(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, A.A0S0F0Y1[A.A0W0L2l7[1137]])
        {
            IsCheckId = A.A0W0L2l7[637] != 0;

            // Data is loaded only when isEmpty is true; when it is false, the object holds just
            // its field list.
            if (isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Kiem tra co tai du lieu hay khong
        /// </summary>
        /// <param name="isEmpty"></param>
        /// <param name="NoDanhmuc">Bang khong phai danh muc ==> khong co bo phan dau</param>
        public Mes_Tmp_Update_Config(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, A.A0S0F0Y1[A.A0W0L2l7[1137]], NoDanhmuc)
        {
            IsCheckId = A.A0W0L2l7[641] != 0;

            // Same rule as the two-argument constructor; only the NoDanhmuc flag passed to the
            // base differs.
            if (isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }              

        /// <summary>
        /// Load Chi Tiet
        /// </summary>
        public override void LoadFields()
        {

            // The list is rebuilt from scratch on each call. The first, fifth, sixth and seventh
            // column names are looked up with the same table indices as in
            // Mes_Tmp_Event_Raw_Data's field list.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1015]],
                DbType.AnsiString, A.A0W0L2l7[645]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1142]],
                DbType.AnsiString, A.A0W0L2l7[649]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1162]],
                DbType.AnsiString, A.A0W0L2l7[653]!=0));
            // Registered as Int32, the only non-string type in this list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1175]],
                DbType.Int32, A.A0W0L2l7[657]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1056]],
                DbType.AnsiString, A.A0W0L2l7[661]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1103]],
                DbType.AnsiString, A.A0W0L2l7[665]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1113]],
                DbType.AnsiString, A.A0W0L2l7[669]!=0));
        }


        /// <summary>
        /// The command text is built from fragments placed into array slots whose positions and
        /// array length come from the numeric table, then joined with SQLConcat. The id itself is
        /// passed as a command parameter and is not spliced into the text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] SQLList = new string[A.A0W0L2l7[673]];
            SQLList[A.A0W0L2l7[677]] = A.A0S0F0Y1[A.A0W0L2l7[1192]];
            SQLList[A.A0W0L2l7[681]] = TableName;
            SQLList[A.A0W0L2l7[685]] = A.A0S0F0Y1[A.A0W0L2l7[4305]];
            SQLList[A.A0W0L2l7[689]] = IdField;
            SQLList[A.A0W0L2l7[693]] = A.A0S0F0Y1[A.A0W0L2l7[12]];
            SQLList[A.A0W0L2l7[697]] = GARRERIAMain.BuildParameterName(IdField);
            SQLList[A.A0W0L2l7[701]] = A.A0S0F0Y1[A.A0W0L2l7[5002]];

            string SQLCommand = BaseGARRERIADataAccess.SQLConcat(SQLList);

            // Clearing existing rows first means the table holds only this id's rows rather than
            // rows left over from an earlier load; when DataTable is null there is nothing to
            // clear.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQLCommand);
            // The parameter is added under IdField with IdFieldType, while the command text refers
            // to it through BuildParameterName(IdField).
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // The table is re-read from DataSet so that DataTable points at the filled table even
            // when it was null before the load.
            DataTable = this.DataSet.Tables[TableName];

            // This runs after DataTable is set, so LoadOtherDm sees the rows just loaded.
            LoadOtherDm();
        }
    }
}
