/*
 * Maps rows of the if_esign_coordinates table into a field-described data object, and supplies a
 * fixed lookup table of form types for it. ESignCoordinates declares its thirteen columns in
 * LoadFields. LoadData builds a SELECT that is narrowed by whichever of its three public filter
 * fields are non-empty. LoadOtherDm adds the form-type lookup, built by GetDm_Form_Signature, to
 * the object's DataSet. Filter fields must be set before LoadData runs, so the constructors that
 * load at once query without filters.
 */
using GARRERIA.Base.Web;
using System;
using System.Collections.Generic;

namespace GARRERIA.Base.Web
{
    /// <summary>
    /// The three public string fields act as optional query filters, and an empty string means that
    /// column is not filtered.
    /// </summary>
    public class ESignCoordinates : GARRERIA.Base.Classes.ObjectBase
    {

        public string Fr_Key_Ref = string.Empty;
        public string Type_Form = string.Empty;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// LoadData runs before any caller can set the filter fields, which still hold their empty
        /// initial values. The query therefore gets no AND clauses and selects every row of the
        /// table.
        /// </summary>
        public ESignCoordinates(GARRERIA.Base.Systems.GARRERIAMain ftsmain) :
           base(ftsmain, "if_esign_coordinates")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true only the field list is built and no query runs. The caller can then
        /// set filters and call LoadData itself.
        /// </summary>
        public ESignCoordinates(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) :
           base(ftsmain, "if_esign_coordinates")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet instead of querying, so only the field list is built.
        /// </summary>
        public ESignCoordinates(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) :
           base(ftsmain, ds, "if_esign_coordinates")
        {
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so repeated calls do not
        /// accumulate entries. All thirteen columns are requested with the same false flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Serial_No", System.Data.DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Fr_Key_Ref", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Type_Form", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Employee_Id", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "X", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Y", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "H", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "W", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Page", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Margin_Left", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Margin_Top", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Margin_Right", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
            "Margin_Bottom", System.Data.DbType.Int32, false));
        }

        /// <summary>
        /// Skipped when NoDanhmuc is set. The name check stops a second add, which
        /// DataSet.Tables.Add would reject with a duplicate-name exception.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("dm_form_signature") < 0)
                {
                    DataSet.Tables.Add(GetDm_Form_Signature.GetTypeForm_Signature(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {

            // WHERE 1=1 lets each optional filter be appended the same way, as an AND clause. For
            // example, with only Employee_Id set, the query ends in WHERE 1=1 AND Employee_Id =
            // @Employee_Id.
            string Qry = @"SELECT *
                             FROM if_esign_coordinates
                                WHERE 1=1";
            // Only an empty string skips a filter. A null field is not equal to string.Empty, so
            // it still appends its clause.
            if (Fr_Key_Ref != string.Empty)
            {
                Qry = Qry + " AND Fr_Key_Ref = @Fr_Key_Ref";
            }

            if (Employee_Id != string.Empty)
            {
                Qry = Qry + " AND Employee_Id = @Employee_Id";
            }

            if (Type_Form != string.Empty)
            {
                Qry = Qry + " AND Type_Form = @Type_Form";
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Qry);

            // All three parameters are added whatever filters were appended, and each takes the
            // field's current value.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key_Ref",
            System.Data.DbType.String, Fr_Key_Ref);

            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id",
            System.Data.DbType.String, Employee_Id);

            GARRERIAMain.DbMain.AddInParameter(cmd, "Type_Form",
            System.Data.DbType.String, Type_Form);


            base.LoadData();
        }

    }

    public static class GetDm_Form_Signature
    {
        /// <summary>
        /// These values match the ID strings written into the lookup rows below.
        /// </summary>
        public const string FORM_PRINT ="FORM_PRINT";
        public const string FORM_REPORT = "FORM_REPORT";
        public const string FORM_FILE = "FORM_FILE";
        public static System.Data.DataTable GetTypeForm_Signature(GARRERIA.Base.Systems.GARRERIAMain garreRiaMain)
        {
            // Columns added without a type default to string. Rows go in the order print, report,
            // file, with names taken from the resource manager under the MayChamCong group.
            System.Data.DataTable dmForm_Signature = new System.Data.DataTable("dm_form_signature");
            System.Data.DataColumn idColumn = dmForm_Signature.Columns.Add("ID");
            System.Data.DataColumn descColumn = dmForm_Signature.Columns.Add("Name");
            System.Data.DataRow signatureRow = dmForm_Signature.NewRow();
            signatureRow["ID"] = "FORM_PRINT";
            signatureRow["Name"] = garreRiaMain.ResourceManager.GetLocalizedText("MayChamCong", "Tin_Hieu_In");
            dmForm_Signature.Rows.Add(signatureRow);

            signatureRow = dmForm_Signature.NewRow();
            signatureRow["ID"] = "FORM_REPORT";
            signatureRow["Name"] = garreRiaMain.ResourceManager.GetLocalizedText("MayChamCong", "Tin_Hieu_BaoCao");
            dmForm_Signature.Rows.Add(signatureRow);

            signatureRow = dmForm_Signature.NewRow();
            signatureRow["ID"] = "FORM_FILE";
            signatureRow["Name"] = garreRiaMain.ResourceManager.GetLocalizedText("MayChamCong", "Tin_Hieu_TapTin");
            dmForm_Signature.Rows.Add(signatureRow);

            return dmForm_Signature;

        }

    }

	/// <summary>
	/// Subclass whose parameterless constructor only calls the base constructor, adding no members.
	/// </summary>
	public class GARRERIAMainWeb: GARRERIA.Base.Systems.GARRERIAMain
	{
		public GARRERIAMainWeb():base()
		{

		}
	}
}
