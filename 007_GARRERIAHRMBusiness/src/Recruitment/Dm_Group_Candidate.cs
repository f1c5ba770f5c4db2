using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Candidate groups (table dm_group_candidate) that FrmDm_Group_Candidate_List lists; written from that form's columns.
    /// </summary>
    public class Dm_Group_Candidate : ObjectBase
    {
        public Dm_Group_Candidate(GARRERIAMain ftsmain) : base(ftsmain, "dm_group_candidate")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Group_Candidate(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_candidate_id", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_candidate_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "notes", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isactive", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "xtra_code", DbType.AnsiString));
        }
    }
}
