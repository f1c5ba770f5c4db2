/*
 * Loads the rows of one table into the shared DataSet, describes that table's columns, and adds
 * the lookup tables it depends on. Each constructor hands a processed table name to ObjectBase and
 * then calls LoadFields. The first constructor always calls LoadData before that, and the others
 * skip LoadData when their empty flag is true. LoadData and LoadEmptyData follow the same
 * sequence. They build SQL from a dictionary entry, clear the table, and fill it. They then set
 * DataTable and call LoadOtherDm. FR_KEY decides whether a filtered query and its parameter are
 * used.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using System;
using System.Collections.Generic;
using System.Data;


namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Work_Info_Detail : ObjectBase
    {
        #region Private
        /// <summary>
        /// When non-empty, LoadData and LoadEmptyData append extra SQL and bind this value as a
        /// parameter. When empty, neither the extra SQL nor the parameter is added, so the query
        /// runs unfiltered.
        /// </summary>
        public string FR_KEY = string.Empty;
        public string CLIENT_TYPE = string.Empty;
        /// <summary>
        /// Both dates default to today's date at midnight (DateTime.Today) and are exposed through
        /// Day_End and Day_Start.
        /// </summary>
        private DateTime _Day_End = DateTime.Today;
        private DateTime _Day_Start = DateTime.Today;
        public Ofm_Work_Info_Detail(GARRERIAMain ftsmain) : base(ftsmain, ftsmain.CommonProcessString("[7]>]^P][H>5=H"))
        {
            LoadData();
            LoadFields();
        }
        public Ofm_Work_Info_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, ftsmain.CommonProcessString("[7]>]^P][H>5=H"))
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Ofm_Work_Info_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, ftsmain.CommonProcessString("[7]>]^P][H>5=H"), NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public DateTime Day_End { get => _Day_End; set => _Day_End = value; }
        public DateTime Day_Start { get => _Day_Start; set => _Day_Start = value; }

        #endregion

        /// <summary>
        /// Starts from a new list on each call, so calling it again replaces the previous field set
        /// instead of adding to it. The eleven entries are looked up for TableName, each tagged
        /// with a String or Guid DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("8FF0787Y"), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("]^P][Y"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("[5>>5_H>5"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("7H^I[4>H5"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("]>K4["), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("]7I5=U]I=4l4[4>hN^PK74>"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("P4i:I5P[U6K><I=_"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("P4i:I5><>^39Q"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("P4i:I5>jIIl"), DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("ZQ1^]>7U"), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAMain.CommonProcessString("L>KK=I4_"), DbType.String, true));
        }

        /// <summary>
        /// Safe to call after every load. IndexOf returns -1 for a missing name, so each lookup
        /// table is added only when no table of that name exists yet, and repeated loads add no
        /// duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(GARRERIAMain.CommonProcessString("DKGL0RM_Ed^]_KK=I4_lJ_PNl41")) < 0)
            {
                // The first two lookup tables come from the TableManager, which loads them as
                // localized tables into DataSet.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.CommonProcessString("DKGL0RM_Ed^]_KK=I4_lJ_PNl41"), GARRERIAMain.CommonProcessString("ub}bl7I5_P1l"), "No");
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.CommonProcessString("DZQ1^DKGL0RM_Ed")) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIAMain.CommonProcessString("DZQ1^DKGL0RM_Ed"), GARRERIAMain.SysCommonDictionary["DKGL0RM_Ed]>]^P]]7]Q"], "No");
            }
            if (DataSet.Tables.IndexOf(GARRERIAMain.CommonProcessString("DKGL0RM_Ed^]_K_4IDK4>dN]^Pdl41")) < 0)
            {
                // The status table is built in memory from Ofm_working_Status rather than read
                // from the database.
                DataSet.Tables.Add(Ofm_working_Status.Dm_Status_Booking_Ofm(GARRERIAMain));
            }
        }
        public override void LoadEmptyData()
        {
            string strSql = GARRERIAMain.SysCommonDictionary["DKGL0RM_Ed]_6>_2>P6_8I[47m5PQm_^m^jIImHY=]6Y][>_8=]l_m6Y"];
            // Both the extra SQL text and the parameter further down depend on this same check. A
            // non-empty key therefore always gets both, and an empty key gets neither.
            if (FR_KEY != String.Empty)
            {
                strSql += GARRERIAMain.CommonProcessString("6=[78I_l^3m4_l64>=O4>=I]8O>98A:>PI74K4l7>6>5_l4[]_>=\\4lK>5>[6>^8_>h/778IU>5lI]4h[Q4>^I]6I_4K>>_m5PQm_^m]>/6><I7A 0KIK5K4j6_[8^=KI/6>6I_l7_>U_7j4I][7>i4P_^4l^4m1I45>>1>[/]Q5->74>=O-h4l4==_l;:@^l4=8]/=b6>7==Q/=l6=4~8U7=^8>4l6[>6]P>9P4>_][]I4l>/74I6_=/6>K4l=1>>P/6>I5IQ/_8I[>_4I4>4m^4[Q^>I>4l_4^5I6m>P[[=4/[m=6=m[K[/>[>8>_>~I4m7Q>k4[^_>7I4O5IPm4PJI7I_/6>K4l=m6=m4p4<@4l4h=l4=8]^m]>^;4>=m^I/_I/6>7--Py-ovi88Q4_I7_5I6>Q7_>4I=7[^m4[^/]>~8;7>3m8[>7=O8>P][67IK2H0K/h44.^m7O@7I_4m=Q~ml7O0K>/7/~7I^^Q>65^_H]>/>@m>[8K4l==y0?@7m<]l^m>~><I7A~>[8^I7J>k8II>[47m5PQmK]>~<*4^[>_4?6_6Y=Om^m]>~m6\\]5Qm~m8<I7A~>[867J>k8II/36=I7[m7=I7A7^689^^)?_4?88?44?8?5k77m^m]kR");
            }
            GARRERIAMain.DbMain.OpenConnection();
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Clearing first makes the fill start from an empty table rather than adding to rows
            // left by an earlier load. The null check covers the first load, before the table
            // exists.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            if (FR_KEY != String.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.SysCommonDictionary["FR_KEY"], DbType.String, FR_KEY);
            }
            // The table reference is taken again after the fill, because the table may only come
            // into existence in this call.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            GARRERIAMain.DbMain.CloseConnection();
            this.LoadOtherDm();
        }
        /// <summary>
        /// Uses the same steps as LoadEmptyData. Only the source of the text appended for a
        /// non-empty FR_KEY differs: here it is read from SysCommonDictionary.
        /// </summary>
        public override void LoadData()
        {
            string strSql = GARRERIAMain.SysCommonDictionary["DKGL0RM_Ed]_6_^789kmU7P[mU4m[9PQmjI7m^m]9m8>_7m^4"];
            if (FR_KEY != String.Empty)
            {
                strSql += GARRERIAMain.SysCommonDictionary["6=[78I_l^3m4_l64>=O4>=I]8O>98A:>PI74K4l7>6>5_l4[]_>=\\4lK>5>[6>^8_>h/778IU>5lI]4h[Q4>^I]6I_4K>>_m5PQm_^m]>/6><I7A 0KIK5K4j6_[8^=KI/6>6I_l7_>U_7j4I][7>i4P_^4l^4m1I45>>1>[/]Q5->74>=O-h4l4==_l;:@^l4=8]/=b6>7==Q/=l6=4~8U7=^8>4l6[>6]P>9P4>_][]I4l>/74I6_=/6>K4l=1>>P/6>I5IQ/_8I[>_4I4>4m^4[Q^>I>4l_4^5I6m>P[[=4/[m=6=m[K[/>[>8>_>~I4m7Q>k4[^_>7I4O5IPm4PJI7I_/6>K4l=m6=m4p4<@4l4h=l4=8]^m]>^;4>=m^I/_I/6>7--Py-ovi88Q4_I7_5I6>Q7_>4I=7[^m4[^/]>~8;7>3m8[>7=O8>P][67IK2H0K/h44.^m7O@7I_4m=Q~ml7O0K>/7/~7I^^Q>65^_H]>/>@m>[8K4l==y0?@7m<]l^m>~><I7A~>[8^I7J>k8II>[47m5PQmK]>~<*4^[>_4?6_6Y=Om^m]>~m6\\]5Qm~m8<I7A~>[867J>k8II/36=I7[m7=I7A7^689^^)?_4?88?44?8?5k77m^m]kR"];
            }
            GARRERIAMain.DbMain.OpenConnection();
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            if (FR_KEY != String.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.SysCommonDictionary["FR_KEY"], DbType.String, FR_KEY);
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            GARRERIAMain.DbMain.CloseConnection();
            this.LoadOtherDm();
        }
        /// <summary>
        /// Binds fr_key as a parameter on every call, including when it is empty, and never reads
        /// the FR_KEY field. Unlike LoadData, it does not clear the table before filling it. It
        /// still calls LoadOtherDm, so the lookup tables are present afterwards.
        /// </summary>
        public void LoadDataByFrkey(string fr_key)
        {
            string strSql = GARRERIAMain.SysCommonDictionary["DKGL0RM_Ed]_6_^789k6_[8^=KO8>>=/6><I7A 0K>6_=_ml4[]^78^^KI8UmU7PQm_^m]>H>5=ge"];

            GARRERIAMain.DbMain.OpenConnection();
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.CommonProcessString("HgJ@"), DbType.String, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            GARRERIAMain.DbMain.CloseConnection();
            this.LoadOtherDm();
        }
    }
}
