/*
 * Manages the DM_DOCUMENT table through ObjectBase, in the same pattern as the district and
 * education classes. The constructors load rows or take a supplied DataSet, then LoadFields
 * registers six columns, and SetRole picks a permission key by IsCheckSecurityNew. GetDocumentName
 * is a static helper that fetches one document's name by id with a single scalar query,
 * independent of any instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Manager DM_DOCUMENT Class
    /// </summary>
    public partial class Dm_Document : ObjectBase
    {
        /// <param name="ftsmain">FrameWork Main</param>
        public Dm_Document(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_DOCUMENT")
        {
            // Rows load first, then fields; the isempty overload below can skip the load.
            LoadData();
            LoadFields();
        }
        public Dm_Document(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_DOCUMENT")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset
        /// </summary>
        public Dm_Document(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_DOCUMENT")
        {
            // There is no LoadData here, because the rows come from the supplied DataSet.
            LoadFields();
        }
        /// <summary>
        /// Khởi tạp đối tượng có dataset ttheo tên bảng
        /// </summary>
        public Dm_Document(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_DOCUMENT")
        {
            LoadFields();
        }
        /// <summary>
        /// Set filed for DM
        /// </summary>
        public override void LoadFields()
        {
            // Unlike the district class, this one leaves ExcludedFieldList untouched.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_ID", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_NAME", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHORT_CODE", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECRUITMENT_CROPS_ID", DbType.String, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSERT_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, (DataGridNotEdit_CreateShow == "1")));
        }
        /// <summary>
        /// Set Crud Function 
        /// </summary>
        public override void SetRole()
        {
            // IsCheckSecurityNew decides whether the CRUD_DM_DOCUMENT key or the DM_DOCUMENT
            // function is assigned; the other field is left as the base set it.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_DOCUMENT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_DOCUMENT;
            }
        }
        public static string GetDocumentName(GARRERIAMain garreriaMain, string document_id)
        {
            string strSQL = "SELECT DOCUMENT_NAME FROM DM_DOCUMENT WHERE DOCUMENT_ID = " + garreriaMain.BuildParameterName("DOCUMENT_ID");
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "DOCUMENT_ID", DbType.String, document_id);
            // ExecuteScalar returns the first column of the first row, so duplicate ids still
            // yield just one name.
            object val = garreriaMain.DbMain.ExecuteScalar(cmd);
            // No matching row gives null and a NULL DOCUMENT_NAME gives DBNull, and both end as an
            // empty string. Unlike GetDistrict_Name, the value is not trimmed.
            if (val != null && val != System.DBNull.Value)
            {
                return val.ToString();
            }
            return string.Empty;
        }
    }
}
