/*
 * Holds one candidate's benefit rows as a DataTable and aligns them with the Rc_Benefits lookup
 * table, so each listed benefit gets a row. A constructor stores the candidate id, and then
 * LoadData does one of two things. With an id, it queries that candidate's rows. Without one, it
 * loads only the empty schema. After the query, LoadOtherDm pulls in the lookup, and LoadData
 * walks it: it adds missing rows through AddNew, which stamps the candidate id, and overwrites
 * Status and Remark on existing ones. The composite key of Candidates_id and Benefit_id is what
 * lets lookup rows be matched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Candidate_Benefit : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// This is the candidate whose rows are loaded; an empty or whitespace value makes LoadData
        /// fall back to the empty schema load.
        /// </summary>
        private string m_Candidates_id = string.Empty;
        /// <summary>
        /// With no id given, LoadData finds m_Candidates_id empty and only loads the empty schema.
        /// </summary>
        public Hr_Candidate_Benefit(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Candidate_Benefit")
        {
            LoadData();
            LoadFields();
        }
        public Hr_Candidate_Benefit(GARRERIAMain ftsmain,string candidates_id)
            : base(ftsmain, "Hr_Candidate_Benefit")
        {
            // This must be set before LoadData, because both the query and the merge read it.
            m_Candidates_id = candidates_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Changing this does not reload anything, so LoadData must be called again for the new
        /// candidate; rows added later by AddNew take the new id.
        /// </summary>
        public string Candidates_id
        {
            get { return m_Candidates_id; }
            set { m_Candidates_id = value; }
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Candidates_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Benefit_id", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insert_by", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Insert_date", DbType.DateTime, false));

            ExcludedFieldList = "Benefit_id";
        }
        /// <summary>
        /// Picks which permission constant applies, depending on whether the newer security check
        /// is switched on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_BENEFIT;
            }
            else
            {
                GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.HR_CANDIDATES_INFO;
            }
        }
        public override void LoadEmptyData()
        {
            try
            {
                DbCommand _dbCommand;
                string sSql = string.Empty;
                //PDM: Hr_Candidate_Benefit (Table)
                sSql = @"
Select * from Hr_Candidate_Benefit 
where 0=1
";
                // The 0=1 filter returns no rows, so only the column layout is loaded, and no
                // primary key is set on this path.
                _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);


                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                LoadOtherDm();
            }
            catch (Exception)
            {
                throw;
            }

        }

        public override void LoadData()
        {
            try
            {
                DbCommand _dbCommand;
                string sSql = string.Empty;
                //PDM: Hr_Candidate_Benefit (Table)
                if (m_Candidates_id.SafeTrim()!=string.Empty)
                {
                    sSql = @"
Select * from Hr_Candidate_Benefit 
where 1=1
AND Hr_Candidate_Benefit.Candidates_id=@Candidates_id
order by  Hr_Candidate_Benefit.Candidates_id,Hr_Candidate_Benefit.Benefit_id
";
                    _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    GARRERIAMain.DbMain.AddInParameter(_dbCommand, "@Candidates_id", DbType.String, m_Candidates_id);


                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(_dbCommand, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                    // Rows.Find below needs this two-column key and throws without it.
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Candidates_id"], DataTable.Columns["Benefit_id"] };
                    // Loads Rc_Benefits into the same DataSet if it is not there yet, so the loop
                    // below can read it.
                    LoadOtherDm();
                    if (DataTable != null)
                    {
                        DataRow dr =null;
                        // Example: the lookup holds B1 and B2, and candidate C1 has a stored row
                        // for B1 only; B1 gets its Status and Remark replaced from the lookup, and
                        // a new row (C1, B2) is added.
                        foreach (DataRow drsBenefit in DataSet.Tables["Rc_Benefits"].Rows)
                        {
                            dr = DataTable.Rows.Find(new object[] { m_Candidates_id, drsBenefit["Benefit_id"] });
                            if (dr == null)
                            {
                                // AddNew fills Candidates_id, so the new row's key matches the
                                // pair Find searches for.
                                DataRow drAdd = AddNew();
                                drAdd["Benefit_id"] = drsBenefit["Benefit_id"].ToString();
                                drAdd["Status"] = drsBenefit["Status"].ToString();
                                drAdd["Remark"] = drsBenefit["Remark"].ToString();
                                drAdd.EndEdit();
                            }
                            else
                            {
                                // Stored Status and Remark values are overwritten by the lookup
                                // values, not kept.
                                dr["Status"] = drsBenefit["Status"].ToString();
                                dr["Remark"] = drsBenefit["Remark"].ToString();
                                dr.EndEdit();
                            }
                        }
                    }
                }
                else
                {
                    LoadEmptyData();

                }



            }
            catch (Exception)
            {
                throw;
            }

        }



        /// <summary>
        /// Wraps the base row creation and stamps the current candidate id on each new row.
        /// </summary>
        public override DataRow AddNew()
        {

            DataRow drNew = base.AddNew();
            //tinh nang dac biet cho table nay
            drNew["Candidates_id"] = m_Candidates_id;
            drNew.EndEdit();
            return drNew;
        }



        public override void LoadOtherDm()
        {
            // Loads the localized benefit lookup only once per DataSet; RefreshDm is the path that
            // reloads it.
            if (DataSet.Tables.IndexOf("Rc_Benefits") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Rc_Benefits", GARRERIADatabase.VIEW_ID, "Benefit_name");
            }
        }

        /// <summary>
        /// Reloads the lookup whether or not it is already present, unlike LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Rc_Benefits", GARRERIADatabase.VIEW_ID, "Benefit_name");
        }
    }
    
    
}
