/*
 * Describes one HR table to the ObjectBase framework and supplies picklists for editing its rows.
 * Each constructor binds to the HR_MAP_COLUMN_API_PARTNER table, then registers the field schema
 * through LoadFields. Depending on the constructor, rows are loaded from the database, taken from
 * a supplied DataSet, or not loaded at all. SetRole attaches a CRUD security function only under
 * the newer security check. The static helpers turn the string constants below into combobox
 * items, each labelled through the resource manager with a key made by prefixing the table-name
 * constant to the code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.ShareBusiness.HR
{
	public class Hr_Map_Column_API_Partner : ObjectBase
	{
	    /// <summary>
	    /// Codes offered by Get_Column_API_Type, stored in the API_TYPE field.
	    /// </summary>
	    public static readonly string WW_SA_DAY = "WW_SA_DAY";
	    public static readonly string MIRORIA_SA_BASE = "MIRORIA_SA_BASE";
	    public static readonly string MIRORIA_MOBI_SA = "MIRORIA_MOBI_SA";
	    public static readonly string MIRORIA_MOBI_TK = "MIRORIA_MOBI_TK";
	    public static readonly string MIRORIA_MOBI_TK_DETAIL = "MIRORIA_MOBI_TK_DETAIL";
	    public static readonly string MIRORIA_MOBI_SABBA = "MIRORIA_MOBI_SABBA";
	    /// <summary>
	    /// Codes offered only by GetTableName, not by the API type list.
	    /// </summary>
	    public static readonly string TB_PR_EMPLOYEE_SALARY_NEW_DAY = "TB_PR_EMPLOYEE_SALARY_NEW_DAY";
	    public static readonly string TB_PR_EMPLOYEE_SALARY_BASE = "TB_PR_EMPLOYEE_SALARY_BASE";
        /// <summary>
        /// Format codes offered by GetFormat, after its blank entry.
        /// </summary>
        public static readonly string FORMAT_B = "BASIC";
        public static readonly string FORMAT_U = "UIHP_ICD";
        public static readonly string FORMAT_BU = "BASIC_UIHP_ICD";

        public Hr_Map_Column_API_Partner(GARRERIAMain ftsmain)
			: base(ftsmain, HR.TableName.HR_MAP_COLUMN_API_PARTNER)
		{
			// Data is loaded before the schema is registered, the same order every constructor
			// here follows.
			LoadData();
            LoadFields();
		}

        public Hr_Map_Column_API_Partner(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain,HR.TableName.HR_MAP_COLUMN_API_PARTNER)
		{
            // Rows are loaded only when isempty is true; otherwise only the field schema is set
            // up.
            if (isempty)
            {
                LoadData();
            }
            LoadFields();
		}

		/// <summary>
		/// Uses the supplied DataSet instead of querying, so no LoadData call is made.
		/// </summary>
		public Hr_Map_Column_API_Partner(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, HR.TableName.HR_MAP_COLUMN_API_PARTNER)
		{
            LoadFields();
		}

        /// <summary>
        /// Passes the caller's tablename to the base together with the fixed HR table name.
        /// </summary>
        public Hr_Map_Column_API_Partner(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HR.TableName.HR_MAP_COLUMN_API_PARTNER)
		{
            LoadFields();
        }


        public override void LoadFields()
        {
            // Replaces the list on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            // COLUMN_NAME is the only field passed true for the fourth argument; every other field
            // is passed false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_NAME", DbType.String, true)); //Required: true
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "API_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COLUMN_NAME_API", DbType.String, false));
            // ORDER_INDEX and IS_DEFAULT are the only non-string fields here, apart from
            // CREATE_DATE as DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORDER_INDEX", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DEFAULT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATE_DATE", DbType.DateTime, false));
        }



        public override void SetRole()
        {
            // With the newer security check off, mMIRORIAFunction keeps whatever value it already
            // had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_MAP_COLUMN_API_PARTNER;
		    }
        }
		
		
		//*******************************************
		//2015-05-18 BEGIN: ADD CHECK BUSINESS RULES 
		//*******************************************
		public override void CheckBusinessRules()
		{
			// Adds no rules of its own, so validation is exactly the base class's.
			base.CheckBusinessRules();
		}
		//*******************************************
		//END ADD CHECK BUSINESS RULES
        //*******************************************

        #region SOURCE CODE FUNCTION

        public static List<ItemCombobox> Get_Column_API_Type(GARRERIAMain ftsmain) {
            // Six items in this fixed order, which is the order the combobox shows; the table-name
            // and format constants are excluded.
            List<ItemCombobox> list = new List<ItemCombobox>();
            // The resource key is the table-name constant followed by WW_SA_DAY, and the bare code
            // is passed as the second argument.
            list.Add(new ItemCombobox(WW_SA_DAY, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + WW_SA_DAY, WW_SA_DAY) ));
            list.Add(new ItemCombobox(MIRORIA_SA_BASE, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + MIRORIA_SA_BASE, MIRORIA_SA_BASE) ));
            list.Add(new ItemCombobox(MIRORIA_MOBI_SA, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + MIRORIA_MOBI_SA, MIRORIA_MOBI_SA) ));
            list.Add(new ItemCombobox(MIRORIA_MOBI_TK, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + MIRORIA_MOBI_TK, MIRORIA_MOBI_TK) ));
            list.Add(new ItemCombobox(MIRORIA_MOBI_TK_DETAIL, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + MIRORIA_MOBI_TK_DETAIL, MIRORIA_MOBI_TK_DETAIL) ));
            list.Add(new ItemCombobox(MIRORIA_MOBI_SABBA, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + MIRORIA_MOBI_SABBA, MIRORIA_MOBI_SABBA) ));
            return list;
        }

        public static List<ItemCombobox> GetTableName(GARRERIAMain ftsmain)
        {
            // Builds two items: the daily salary table first, then the base salary table.
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox(TB_PR_EMPLOYEE_SALARY_NEW_DAY, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + TB_PR_EMPLOYEE_SALARY_NEW_DAY, TB_PR_EMPLOYEE_SALARY_NEW_DAY)));
            list.Add(new ItemCombobox(TB_PR_EMPLOYEE_SALARY_BASE, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + TB_PR_EMPLOYEE_SALARY_BASE, TB_PR_EMPLOYEE_SALARY_BASE)));
            return list;
        }

        public static List<ItemCombobox> GetFormat(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            // Leads with an item whose value and label are both empty strings, giving a blank
            // choice ahead of the three formats.
            list.Add(new ItemCombobox("", ftsmain.ResourceManager.GetLocalizedText("", "")));
            // Uses the same key scheme as the other helpers: the table-name constant followed by
            // the format code.
            list.Add(new ItemCombobox(FORMAT_B, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + FORMAT_B, FORMAT_B)));
            list.Add(new ItemCombobox(FORMAT_U, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + FORMAT_U, FORMAT_U)));
            list.Add(new ItemCombobox(FORMAT_BU, ftsmain.ResourceManager.GetLocalizedText(HR.TableName.HR_MAP_COLUMN_API_PARTNER + FORMAT_BU, FORMAT_BU)));
            return list;
        }
		
		#endregion

	}
}
