/*
 * Loads, edits and saves employee health examination records held in the HR_EMPLOYEE_HEALTH table
 * of an ObjectBase-managed DataSet. The constructors pick the employee and decide whether rows are
 * fetched at once. LoadFields sets up the column metadata. LoadData and LoadCertificateExpired
 * both refill the same DataTable, one by employee and one by position and DateOut. UpdateData then
 * either logs the pending changes per row and saves them through ObjectBase, or writes the whole
 * object into a JSON store under the key in Fr_Key_Json. The instance fields decide which rows
 * load and which save path runs, so set them before calling those methods.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.HRMBusiness.Common;
using RestSharp;
using Newtonsoft.Json.Linq;
using HtmlAgilityPack;
using Newtonsoft.Json;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Health : ObjectBase
    {
        #region Fields

        /// <summary>
        /// Employee filter for LoadData and the value AddNew writes into each new row. When it is
        /// empty, LoadData adds no employee condition.
        /// </summary>
        private string _employeeID = string.Empty;
        /// <summary>
        /// Selects the save path in UpdateData: false saves through ObjectBase with audit logging,
        /// true writes to the JSON store.
        /// </summary>
        public bool IsUsingJsonData = false;
        /// <summary>
        /// Key of this object's entry in the JSON store. Empty means nothing has been stored yet,
        /// so the next JSON save creates a new GUID here. Later saves then update that same entry.
        /// </summary>
        public string Fr_Key_Json = string.Empty;
        /// <summary>
        /// Passed only to UpdateJsonDataFromObjectBase, so it matters only on JSON saves after the
        /// first one.
        /// </summary>
        public int Step_ID = 0;
        /// <summary>
        /// Position filter for LoadCertificateExpired. The empty string is the "no filter" value
        /// that the code checks for, not null.
        /// </summary>
        public string PositionId = "";
        public DateTime DateOut;
        #endregion

        #region Constructors
        /// <summary>
        /// isempty=true: không load dữ liệu, chỉ giữ lại cấu trúc bảng
        /// </summary>
        public Hr_Employee_Health(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_EMPLOYEE_HEALTH")
        {
            // In this constructor LoadData runs before LoadFields. _employeeID is still empty
            // here, so the query carries no employee condition.
            if (!isempty)
            {
                this.LoadData();
            }

            LoadFields();
        }
        /// <summary>
        /// Same as the constructor above, but it passes the extra flag through to the base
        /// constructor. It does not use the flag itself.
        /// </summary>
        public Hr_Employee_Health(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "HR_EMPLOYEE_HEALTH", nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Builds the object on a DataSet supplied by the caller, so the loaded table lands in that
        /// DataSet. It loads only this employee's rows, and it sets up the fields before loading,
        /// unlike the first two constructors.
        /// </summary>
        public Hr_Employee_Health(GARRERIAMain ftsmain, DataSet ds, string employee_id) : base(ftsmain, ds, "HR_EMPLOYEE_HEALTH")
        {
            _employeeID = employee_id;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Like the DataSet constructor, but the base creates the DataSet. The employee filter is
        /// set before LoadData, so only that employee's rows are fetched.
        /// </summary>
        public Hr_Employee_Health(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, "HR_EMPLOYEE_HEALTH")
        {
            _employeeID = employee_id;
            LoadFields();
            LoadData();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting this does not reload anything. Call LoadData afterwards to refill the table for
        /// the new employee, and AddNew uses the new value from then on.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return _employeeID;
            }
            set
            {
                _employeeID = value;
            }
        }

        //Field Name                                 //Caption                                  Type              Length         Key     Required
        //-------------------------------------------------------------------------------------------------------------------------------------------
        //EMPLOYEE_ID                                Mã nv                                   Text              10.0            1
        //DATE_HEALTH                                Ngày khám                               DateTime          8.0                    1
        //WEIGTH                                     Cân nặng                                Number            N13             0
        //HEIGHT                                     Chiều cao                               Number            N13             0
        //IDENTITY_TYPEPEOPLE                        Loại giấy tờ định danh (1: cá nhân, 2: ngàn hàng, 3: đoàn thể)Number            N13             1
        //BLOOD                                      Nhóm máu                                Number            N13             0
        //GENEOMIC                                   Gen                                     Number            N13             0
        //EYES_LEFT                                  Mắt trái                                Number            N13             0
        //EYES_LEFT_NOTE                             Tình trạng mắt trái                     Text              200.0           0
        //EYES_RIGHT                                 Mắt phải                                Number            N13             0
        //EYES_RIGHT_NOTE                            Tình trạng mắt phải                     Text              200.0           0
        //EAR                                        Tai                                     Number            N13             0
        //NOSE                                       Mũi                                     Number            N13             0
        //NOSE_NOTE                                  Tình trạng                              Text              200.0           0
        //THROAT                                     Họng                                    Number            N13             0
        //THROAT_NOTE                                Tình trạng                              Text              200.0           0
        //SEIZURE                                    Co giật                                 Number            N13             0
        //IMPAIRMENT                                 Rối loạn                                Number            N13             0
        //IMPAIRMENT_NOTE                            Tình trạng                              Text              200.0           0
        //TWITCH                                     Run                                     Number            N13             0
        //TWITCH_NOTE                                Tình trạng                              Text              200.0           0
        //SYPHILIS                                   Sùi mào gà                              Number            N13             0
        //SYPHILIS_NOTE                              Tình trạng                              Text              200.0           0
        //RESPIRATORY                                Hô hấp                                  Number            N13             0
        //RESPIRATORY_NOTE                           Tình trạng                              Text              200.0           0
        //NERVOUS                                    Thần kinh                               Number            N13             0
        //NERVOUS_NOTE                               Tình trạng                              Text              200.0           0
        //CIRCULATORY                                Tuần hoàn                               Number            N13             0
        //CIRCULATORY_NOTE                           Tình trạng                              Text              200.0           0
        //GASTROINTESTINAL                           Tiêu hoá                                Number            N13             0
        //GASTROINTESTINAL_NOTE                      Tình trạng                              Text              200.0           0
        //HEPATITIS                                  Viêm gan                                Number            N13             0
        //HEPATITIS_NOTE                             Tình trạng                              Text              200.0           0
        //SPINAL_MUSCLE                              Xương cơ                                Number            N13             0
        //SPINAL_MUSCLE_NOTE                         Tình trạng                              Text              200.0           0
        //GENITOURINARY                              Tiết niệu                               Number            N13             0
        //GENITOURINARY_NOTE                         Tình trạng                              Text              200.0           0
        //ENDOCRINE                                  Nội tiết                                Number            N13             0
        //ENDOCRINE_NOTE                             Tình trạng                              Text              200.0           0
        //ANOTHER                                    Chuyên khoa khác                        Text              50.0            0
        //ANOTHER_NOTE                               Tình trạng                              Text              MEMO            0
        //QUALIFICATION_H                            Đạt hay ko đạt                          Number            N13             0
        //QUALIFICATION_H_TXT                        Tình trạng sức khỏe                     Text              50.0            0
        //DATE_OUT                                   Ngày hết hạn                            DateTime          8.0                    1


        #endregion

        #region Public Methods

        public override void LoadFields()
        {
            // A fresh list on each call, so calling LoadFields again replaces the metadata instead
            // of adding duplicate entries.
            this.FieldCollection = new List<FieldInfo>();

            // Column order and DbType follow the table layout listed above. Text columns use
            // DbType.String, numeric codes use VarNumeric, and the two date columns use DateTime.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_HEALTH", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WEIGTH", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEIGHT", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IDENTITY_TYPEPEOPLE", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BLOOD", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENEOMIC", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EYES_LEFT", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EYES_LEFT_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EYES_RIGHT", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EYES_RIGHT_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EAR", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOSE", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOSE_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "THROAT", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "THROAT_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEIZURE", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPAIRMENT", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IMPAIRMENT_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TWITCH", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TWITCH_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYPHILIS", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SYPHILIS_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESPIRATORY", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESPIRATORY_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NERVOUS", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NERVOUS_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CIRCULATORY", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CIRCULATORY_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GASTROINTESTINAL", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GASTROINTESTINAL_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEPATITIS", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEPATITIS_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPINAL_MUSCLE", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPINAL_MUSCLE_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENITOURINARY", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENITOURINARY_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENDOCRINE", DbType.VarNumeric, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENDOCRINE_NOTE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANOTHER", DbType.String, true));
            // ANOTHER_NOTE, QUALIFICATION_H and QUALIFICATION_H_TXT are the only columns
            // registered with false as the last argument. Every other column passes true.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ANOTHER_NOTE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUALIFICATION_H", DbType.VarNumeric, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUALIFICATION_H_TXT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_OUT", DbType.DateTime, true));

            // A comma-separated list of four column names, with no spaces, handed to ObjectBase.
            // It includes the key columns EMPLOYEE_ID and DATE_HEALTH.
            ExcludedFieldList = "DATE_HEALTH,IDENTITY_TYPEPEOPLE,EMPLOYEE_ID,QUALIFICATION_H";
        }

        public override void SetRole()
        {
            // The security mode decides which permission identifier is set. With the new scheme
            // the CRUD function entry is used; otherwise the older function collection entry is
            // used.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_HEALTH;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_HEALTH;
            }
        }

        /// <summary>
        /// Starts from the base health query. An employee condition is added only when _employeeID
        /// is set, and that condition is joined with the access-rights SQL returned by
        /// GetSQLFullPhanQuyenTruyCap for EMPLOYEE_ID.
        /// </summary>
        public override void LoadData()
        {
            string str_get = Sql.Sql_Service.HR.Hr_Employee_Health_Service.HR_EMPLOYEE_HEALTH_GET;
            if (_employeeID != string.Empty && _employeeID != "")
                str_get = GARRERIAUtils.SetCondition(str_get, "EMPLOYEE_ID=@EMPLOYEE_ID", this.GARRERIAMain.GetSQLFullPhanQuyenTruyCap("EMPLOYEE_ID"));

            DbCommand dbcmd_get = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_get);

            // Uses the same test as the SetCondition step, so @EMPLOYEE_ID is bound exactly when
            // the query text refers to it. If the two tests are changed, they must stay identical.
            if (_employeeID != string.Empty && _employeeID != "")
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd_get, "@EMPLOYEE_ID", DbType.String, _employeeID);
            // Clears the rows already held, so a reload replaces the earlier result instead of
            // adding to it in the same named table.
            if (DataTable != null)
                DataTable.Clear();


            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd_get, this.DataSet, this.TableName);
            // Points DataTable at the table filled by name. This also covers the first load, when
            // DataTable was still null.
            DataTable = this.DataSet.Tables[this.TableName];
        }
        public void LoadCertificateExpired()
        {
            string str_get = Sql.Sql_Service.HR.Hr_Employee_Health_Service.CERTIFICATE_EXPIRED;
            if (PositionId != "")
            {
                str_get = GARRERIAUtils.SetCondition(str_get, "HCE.POSITION_ID=@POSITION_ID", this.GARRERIAMain.GetSQLFullPhanQuyenTruyCap("POSITION_ID", HRTableName.Position_, HREntityType.HR_CATEGORY), Global.Constant.Global_Constant.AndOr.AndMustHaveData);
            }
            DbCommand dbcmd_get = this.GARRERIAMain.DbMain.GetSqlStringCommand(str_get);
            // Must match the condition test above, so @POSITION_ID is bound only when the query
            // refers to it.
            if (PositionId != "")
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd_get, "@POSITION_ID", DbType.String, PositionId);

            }
            // Bound on every call, with no check of its value.
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd_get, "@DATE_OUT", DbType.DateTime, this.DateOut);
            if (DataTable != null)
                DataTable.Clear();


            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd_get, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[this.TableName];

        }
        /// <summary>
        /// Fills the table from the empty-result query, which gives the column layout with no rows.
        /// It then makes sure the lookup tables are present.
        /// </summary>
        public override void LoadEmptyData()
        {
            DbCommand dbcmd_get = this.GARRERIAMain.DbMain.GetSqlStringCommand(Sql.Sql_Service.HR.Hr_Employee_Health_Service.HR_EMPLOYEE_HEALTH_GET_EMPTY);
            if (DataTable != null)
                DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd_get, this.DataSet, this.TableName);
            DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// ObjectBase creates the row. It is then stamped with the current employee, so a new
        /// record belongs to that employee even when _employeeID is empty. EndEdit commits the
        /// assignment on the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["EMPLOYEE_ID"] = _employeeID;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Adds each lookup table only if a table of that name is not already in the DataSet, so
        /// calling this again does not try to add the same name twice. The examiner list comes from
        /// the TableManager command for T_HR_EMPLOYEE_HEALTH. The certificate-status list comes
        /// from Hr_Employee_Health_Status.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("dm_nguoi_kham_the") < 0)
            {
                DataTable newtable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "dm_nguoi_kham_the", "DANHMUC", "T_HR_EMPLOYEE_HEALTH", "NGUOI_KHAM_THE");
            }
            if (DataSet.Tables.IndexOf("dm_trang_thai_chung_chi") < 0)
            {
                DataSet.Tables.Add(Hr_Employee_Health_Status.Dm_Status_Certificate(this.GARRERIAMain));
            }
        }

        /// <summary>
        /// Reloads only the examiner lookup, with no existence check. The certificate-status table
        /// stays as it was.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable newtable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "dm_nguoi_kham_the", "DANHMUC", "T_HR_EMPLOYEE_HEALTH", "NGUOI_KHAM_THE");
        }

        public override void UpdateData()
        {
            // Row logging runs before base.UpdateData because it reads each row's RowState and
            // original values, and those must still describe the pending edits when it runs.
            if (!IsUsingJsonData)
            {
                CheckValidNullAllRow();
                base.UpdateData();
            }
            else
            {
                // The JSON path checks business rules, writes no audit log, and never calls
                // base.UpdateData, so the database table is not written on this path.
                CheckBusinessRules();
                Json_Data jsonData = new Json_Data(this.GARRERIAMain);
                // The first JSON save creates a new GUID, stores it in Fr_Key_Json, and adds this
                // object under it. Every later save on the same instance updates that entry,
                // passing Step_ID.
                if (Fr_Key_Json == string.Empty)
                {
                    Fr_Key_Json = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", new Guid(Fr_Key_Json));
                }
                else jsonData.UpdateJsonDataFromObjectBase(this, Fr_Key_Json, Step_ID);
            }
        }

        #endregion

        #region Private Methods       
        /// <summary>
        /// Writes one audit entry per changed row in the form table-function-employee-user-machine,
        /// for example "HR_EMPLOYEE_HEALTH-&lt;function&gt;-NV001-&lt;user&gt;-&lt;machine&gt;".
        /// Rows that pass IsValidRow are logged as ADD or EDIT according to their RowState, and
        /// unchanged valid rows are not logged. Rows that fail IsValidRow are logged as DELETE.
        /// </summary>
        private void CheckValidNullAllRow()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow drv in this.DataTable.Rows)
                {
                    if (this.IsValidRow(drv))
                    {
                        if (drv.RowState == DataRowState.Added)
                        {
                            SecurityUtils.Log(this.GARRERIAMain, ActionType.ADD, this.TableName + "-" + Function.HR_EMPLOYEE_HEALTH + "-" + drv["EMPLOYEE_ID"].ToString() + "-" + this.GARRERIAMain.UserInfo.UserID + "-" + this.GARRERIAMain.UserInfo.ClientMachineName);
                        }
                        else if (drv.RowState == DataRowState.Modified)
                        {
                            SecurityUtils.Log(this.GARRERIAMain, ActionType.EDIT, this.TableName + "-" + Function.HR_EMPLOYEE_HEALTH + "-" + drv["EMPLOYEE_ID"].ToString() + "-" + this.GARRERIAMain.UserInfo.UserID + "-" + this.GARRERIAMain.UserInfo.ClientMachineName);
                        }
                    }
                    else
                    {
                        // Reads the Original version of EMPLOYEE_ID, because a row marked deleted
                        // has no current version to read.
                        SecurityUtils.Log(this.GARRERIAMain, ActionType.DELETE, this.TableName + "-" + Function.HR_EMPLOYEE_HEALTH + "-" + drv["EMPLOYEE_ID", DataRowVersion.Original].ToString() + "-" + this.GARRERIAMain.UserInfo.UserID + "-" + this.GARRERIAMain.UserInfo.ClientMachineName);
                    }
                }
            }
        }       
        #endregion
    }
}
