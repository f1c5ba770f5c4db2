using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Security
{
    public class Rpt_Sec_Permission_New : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Field
        private bool _isLoadUserId;
        private DataSet _rDataSet;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties
        private string _ListUserGroup = String.Empty;
        private string _ListUserId = String.Empty;
        private DateTime _DayStart = DateTime.Today;
        private DateTime _DayEnd = DateTime.Today;
        #endregion

        #region Constructor
        public Rpt_Sec_Permission_New()
        {
            InitializeComponent();
        }

        public Rpt_Sec_Permission_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,
            string listUserGroup, DateTime dayStart, DateTime dayEnd, 
            string listUserId = "", bool isLoadUserId = false)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _ListUserGroup = listUserGroup;
            _ListUserId = listUserId;
            _isLoadUserId = isLoadUserId;
            _DayStart = dayStart;
            _DayEnd = dayEnd;
            _rDataSet = new DataSet();
            InitializeComponent();
            LoadDataDetail();
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region Method
        private void LoadDataDetail()
        {
            string[] tablelist;
            string sqlStr;
            DbCommand sqlCommand;
            DataView rdvMaster, rdvDetail;

            if (_isLoadUserId)
            {
                tablelist = new string[3];
                tablelist[0] = D.Tables.SecUser;
                tablelist[1] = D.Tables.SecPermission;
                tablelist[2] = D.Tables.SecCoDepartment;
                if (_rDataSet.Tables[tablelist[0]] != null)
                {
                    _rDataSet.Tables[tablelist[0]].Clear();
                }
                if (_rDataSet.Tables[tablelist[1]] != null)
                {
                    _rDataSet.Tables[tablelist[1]].Clear();
                }
                if (_rDataSet.Tables[tablelist[2]] != null)
                {
                    _rDataSet.Tables[tablelist[2]].Clear();
                }
                sqlStr = SqlStore.Get_Report_Sec_Per_New;
                sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, SecUserInfo.UserGroup, DbType.String, _ListUserId);
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, D.CommonParameter.Language, DbType.String, GARRERIAMain.Language);
                GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _rDataSet, tablelist);
                if (_rDataSet.Tables[tablelist[0]] != null)
                {
                    DataTable tb = _rDataSet.Tables[tablelist[0]];
                    DataColumn[] columns = new DataColumn[1] { new DataColumn() };
                    columns[0] = _rDataSet.Tables[tablelist[0]].Columns[SecUserInfo.UserId];
                    tb.PrimaryKey = columns;
                }

                if (!_rDataSet.Tables[tablelist[0]].Columns.Contains(D.CojbName.CurCount))
                {
                    DataColumn dtColumn = new DataColumn(D.CojbName.CurCount);
                    dtColumn.DataType = System.Type.GetType(D.Columns.DataType.String);
                    dtColumn.DefaultValue = string.Empty;
                    _rDataSet.Tables[tablelist[0]].Columns.Add(dtColumn);

                    dtColumn = new DataColumn(D.CojbName.Count);
                    dtColumn.DataType = System.Type.GetType(D.Columns.DataType.String);
                    dtColumn.DefaultValue = string.Empty;
                    _rDataSet.Tables[tablelist[0]].Columns.Add(dtColumn);

                    dtColumn = new DataColumn(D.CojbName.SameRowSkipNumber);
                    dtColumn.DataType = System.Type.GetType(Consts.Columns.DataType.Numeral);
                    dtColumn.DefaultValue = 0;
                    _rDataSet.Tables[tablelist[0]].Columns.Add(dtColumn);                    
                }

                rdvMaster = _rDataSet.Tables[tablelist[0]].DefaultView;
                rdvMaster.Sort = SecUserInfo.UserId;
                rdvDetail = _rDataSet.Tables[D.Tables.SecPermission].DefaultView;
                rdvDetail.Sort = SecPermissionInfo.UserId;

                int count = 1;
                int icount;
                string currValue = string.Empty;
                string compareValue = string.Empty;

                for (int i = 0; i < rdvMaster.Count; i++)
                {
                    rdvDetail.RowFilter = SecPermissionInfo.UserId + " = '"
                                          + rdvMaster[i][SecUserInfo.UserId].ToString().Replace("'", "''")
                                          + "'";

                    if (compareValue.Equals(string.Empty) || !compareValue.Equals(rdvMaster[i][SecUserInfo.UserGroup].ToString().Trim()))
                    {
                        count += 1;
                    }
                    compareValue = rdvMaster[i][SecUserInfo.UserGroup].ToString().Trim();
                    rdvMaster[i][D.CojbName.Count] = (count.ToString()
                                                        + " / " + rdvMaster[i][D.Columns.Count].ToString().Trim());
                    rdvMaster[i][D.CojbName.SameRowSkipNumber] = count;

                    icount = 1;
                    currValue = String.Empty;

                    for (int j = 0; j < rdvDetail.Count; j++)
                    {
                        if (currValue.Equals(string.Empty) || 
                            !currValue.Equals(rdvDetail[j][SecPermissionInfo.UserId].ToString().Trim()))
                        {
                            icount += 1;
                        }
                        currValue = rdvDetail[j][SecPermissionInfo.UserId].ToString().Trim();
                        if (rdvMaster[i][D.CojbName.CurCount].ToString().Trim().Equals(string.Empty))
                        {
                            rdvMaster[i][D.CojbName.CurCount] = icount.ToString()
                                                                 + " / " + rdvDetail[j][D.Columns.CurrencyId].ToString().Trim();
                        }
                        else
                        {
                            rdvMaster[i][D.CojbName.CurCount] = (rdvMaster[i][D.CojbName.CurCount]?.ToString()
                                                           + Environment.NewLine
                                                           + icount.ToString()
                                                           + " / " + rdvDetail[j][D.Columns.CurrencyId].ToString().Trim()
                                                          );
                        }
                    }
                }
                DataRelation dtRelation = new DataRelation(D.FieldsGroup.Relation,
                    _rDataSet.Tables[tablename].Columns[SecUserInfo.UserId],
                    _rDataSet.Tables[D.Tables.SecPermission].Columns[SecUserInfo.UserId]);
                _rDataSet.Relations.Add(dtRelation);
                dtRelation = new DataRelation("USER_GROUP",
                    _rDataSet.Tables[tablename].Columns[SecUserInfo.UserId],
                    _rDataSet.Tables[D.Tables.SecCoDepartment].Columns[SecUserInfo.UserId]);
                _rDataSet.Relations.Add(dtRelation);
            }
            else
            {
                tablelist = new string[4];
                tablelist[0] = D.Tables.SecUser;
                tablelist[1] = D.Tables.SecUserGroup;
                tablelist[2] = D.Tables.SecPermission;
                tablelist[3] = D.Tables.SecCoDepartment;
                if (_rDataSet.Tables[tablelist[0]] != null)
                {
                    _rDataSet.Tables[tablelist[0]].Clear();
                }
                if (_rDataSet.Tables[tablelist[1]] != null)
                {
                    _rDataSet.Tables[tablelist[1]].Clear();
                }
                if (_rDataSet.Tables[tablelist[2]] != null)
                {
                    _rDataSet.Tables[tablelist[2]].Clear();
                }
                if (_rDataSet.Tables[tablelist[3]] != null)
                {
                    _rDataSet.Tables[tablelist[3]].Clear();
                }
                sqlStr = SqlStore.Get_Report_Sec_Per;
                sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, SecUserGroupinfo.UserGroup, DbType.String, _ListUserGroup);
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, D.CommonParameter.Language, DbType.String, GARRERIAMain.Language);
                GARRERIAMain.DbMain.LoadDataSet(sqlCommand, _rDataSet, tablelist);
                if (_rDataSet.Tables[tablelist[0]] != null)
                {
                    DataTable tb = _rDataSet.Tables[tablelist[0]];
                    DataColumn[] columns = new DataColumn[1] { new DataColumn() };
                    columns[0] = _rDataSet.Tables[tablelist[0]].Columns[SecUserInfo.UserId];
                    tb.PrimaryKey = columns;
                }

                DataRelation dtRelation = new DataRelation(D.FieldsGroup.Relation,
                    _rDataSet.Tables[tablename].Columns[SecUserInfo.UserId],
                    _rDataSet.Tables[D.Tables.SecUserGroup].Columns[SecUserInfo.UserId]);
                _rDataSet.Relations.Add(dtRelation);
                dtRelation = new DataRelation("USER_ID",
                    _rDataSet.Tables[tablename].Columns[SecUserInfo.UserId],
                    _rDataSet.Tables[D.Tables.SecPermission].Columns[SecUserInfo.UserId]);
                _rDataSet.Relations.Add(dtRelation);
                dtRelation = new DataRelation("USER_GROUP",
                    _rDataSet.Tables[tablename].Columns[SecUserInfo.UserId],
                    _rDataSet.Tables[D.Tables.SecCoDepartment].Columns[SecUserInfo.UserId]);
                _rDataSet.Relations.Add(dtRelation);
            }
        }

        public override void SetDataSource()
        {
            DataSource = _rDataSet;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "COMP_NAME":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.CompName].ToString().Trim();
                case "COMP_ADDR":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.CompAddress].ToString().Trim();
                case "COMP_TEL":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.CompPhone].ToString().Trim();
                case "COMP_FAX":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.CompFax].ToString().Trim();
                case "COMP_TAXNO":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.CompTaxno].ToString().Trim();
                case "USER_GROUP":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.UserGroup].ToString().Trim();
                case "USER_ID":
                    return GARRERIAMain.SystemVars[SysConfigsInfo.UserId].ToString().Trim();
                case "START_DAY":
                    return _DayStart.ToString(FormatStyle.DateFormat);
                case "END_DAY":
                    return _DayEnd.ToString(FormatStyle.DateFormat);
                case "DATETIME":
                    return GARRERIAMain.MsgManager.Localize("34538")
                        + " "
                        + DateTime.Today.Day.ToString(FormatStyle.DateTimeFormat)
                        + " "
                        + GARRERIAMain.MsgManager.Localize("8072")
                        + " "
                        + DateTime.Today.Month.ToString(FormatStyle.DateTimeFormat)
                        + " "
                        + GARRERIAMain.MsgManager.Localize("8073")
                        + " "
                        + DateTime.Today.Year.ToString(FormatStyle.DateTimeFormat);
                default:
                    return "";
            }
        }

        public override ArrayList GetPrarameterList()
        {
            ArrayList paralist = new ArrayList();
            paralist.Add("COMP_NAME");
            paralist.Add("COMP_TEL");
            paralist.Add("COMP_ADDR");
            paralist.Add("COMP_FAX");
            paralist.Add("COMP_TAXNO");
            paralist.Add("USER_GROUP");
            paralist.Add("USER_ID");
            paralist.Add("CUR_ID");
            paralist.Add("DATETIME");
            paralist.Add("ACC_GROUP");
            paralist.Add("START_DAY");
            paralist.Add("END_DAY");
            return paralist;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
