/*
 * Describes one database table to the shared ObjectBase machinery. Both constructors pass the same
 * table name to the base class, optionally fill data, and then build the field list. LoadFields
 * registers seven columns through FieldManager against TableName: six as AnsiString and the last
 * as Date.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

/// <summary> 
/// Purpose	: Mes_Tmp_Event_Raw_Data Danh mục
/// </summary>
namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Tmp_Event_Raw_Data : ObjectBase
    {
        /// <summary>
        /// This constructor loads data before building the fields, and unlike the two-argument form
        /// it leaves IsCheckId at whatever the base class set.
        /// </summary>
        public Mes_Tmp_Event_Raw_Data(GARRERIAMain ftsmain)
            : base(ftsmain, A.A0S0F0Y1[A.A0W0L2l7[1074]])
        {
            // Danh mục không có mẫu tin rỗng
            LoadData();
            LoadFields();
        }

        public Mes_Tmp_Event_Raw_Data(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, A.A0S0F0Y1[A.A0W0L2l7[1074]])
        {
            IsCheckId = A.A0W0L2l7[601] != 0;
            // Data is skipped when isempty is true, so the object holds only its field list.
            if (!isempty)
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
            // The list is created anew on each call, so calling LoadFields again replaces the
            // columns rather than appending duplicates. The last argument of each GetFieldInfo
            // call is a flag obtained by comparing a table entry with zero.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1015]],
                DbType.AnsiString, A.A0W0L2l7[605]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1056]],
                DbType.AnsiString, A.A0W0L2l7[609]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1080]],
                DbType.AnsiString, A.A0W0L2l7[613]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1091]],
                DbType.AnsiString, A.A0W0L2l7[617]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1103]],
                DbType.AnsiString, A.A0W0L2l7[621]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1113]],
                DbType.AnsiString, A.A0W0L2l7[625]!=0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.A0S0F0Y1[A.A0W0L2l7[1121]],
                DbType.Date, A.A0W0L2l7[629]!=0));
        }
    }

}
