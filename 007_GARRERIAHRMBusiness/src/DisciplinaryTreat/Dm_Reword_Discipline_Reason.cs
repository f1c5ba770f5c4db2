/*
 * Describes the sdm_khen_thuong_ky_luat table to the ObjectBase machinery by registering six
 * column descriptors through the field manager. When the base's lookup flag allows it, it also
 * attaches a Dm_RD_Type table to the shared DataSet. Each constructor decides whether data is
 * loaded and in what order relative to fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
    public class Dm_Reword_Discipline_Reason : ObjectBase
    {
        public Dm_Reword_Discipline_Reason(GARRERIAMain ftsmain) : base(ftsmain, "sdm_khen_thuong_ky_luat")
        {
            LoadFields();
            LoadData();
        }
        public Dm_Reword_Discipline_Reason(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "sdm_khen_thuong_ky_luat")
        {
            if (isEmpty) LoadData();
            LoadFields();            
        }
        public Dm_Reword_Discipline_Reason(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "sdm_khen_thuong_ky_luat", nodanhmuc)
        {
            // Data loads only when isempty is false, and nodanhmuc is handed to the base, where it
            // later gates LoadOtherDm.
            if (!isempty) LoadData();          
            LoadFields();
        }

        #region [ LOAD FIELDS ]

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling this more than once won't duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "khen_thuong_ky_luat_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ma", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ten", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "loai_khen_thuong_ky_luat_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sequence", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ghi_chu", DbType.Int32));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // IndexOf returns -1 when no table has this name, so the lookup table is added
                // only once; adding a duplicate name would throw.
                int idex = DataSet.Tables.IndexOf("Dm_RD_Type");
                if (idex < 0)
                {
                    DataSet.Tables.Add(Dt_Statistic.Dm_RD_TYPE(this.GARRERIAMain));
                } 
            }
        }

        #endregion


    }
}
