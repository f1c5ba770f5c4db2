/*
 * Wraps the Hrm_Employee_Selected table as an ObjectBase business object whose rows carry an
 * is_selected flag per employee. Each constructor decides whether rows are fetched through
 * LoadData, and every constructor then calls LoadFields to describe the columns. LoadEmptyData
 * fetches only the table's layout and attaches a copy of the organization table through
 * LoadOtherDm. Callers set the flag in bulk by organization with SetValueByOrganization, and
 * GetListSelected turns the flagged rows into one comma-separated text of employee ids. SetRole
 * picks the permission entry according to the security mode of the shared GARRERIAMain.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Every constructor passes "Hrm_Employee_Selected" to the base constructor, matching the table
    /// name hard-coded in the LoadEmptyData query.
    /// </summary>
    public class Hrm_Employee_Selected : ObjectBase
    {
        /// <summary>
        /// Fetches rows at once through LoadData, then builds the field list.
        /// </summary>
        public Hrm_Employee_Selected(GARRERIAMain ftsmain): base(ftsmain, "Hrm_Employee_Selected")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched and only the field list is built; false behaves
        /// like the parameterless constructor.
        /// </summary>
        public Hrm_Employee_Selected(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "Hrm_Employee_Selected")
        {
            if(isempty == false)
            {
                this.LoadData();
            }
            
            this.LoadFields();
        }

        /// <summary>
        /// Hands an existing DataSet to the base and never calls LoadData here, so only the field
        /// list is built.
        /// </summary>
        public Hrm_Employee_Selected(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, "Hrm_Employee_Selected")
        {
            this.LoadFields();
        }

        public Hrm_Employee_Selected(GARRERIAMain ftsmain, string employee_id): base(ftsmain, "Hrm_Employee_Selected")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The condition is stored before LoadData runs so it is in place for the fetch; an empty
        /// string skips the fetch, while a null condition is not equal to string.Empty and so still
        /// triggers LoadData.
        /// </summary>
        public Hrm_Employee_Selected(GARRERIAMain ftsmain, DataSet ds, string condition): base(ftsmain, ds, "Hrm_Employee_Selected")
        {
            this.Condittion = condition;
            if(this.Condittion != string.Empty)
            {
                 this.LoadData();
            }
          
            this.LoadFields();
        }

        /// <summary>
        /// The attribute hides the backing field from debugger variable windows, so only the
        /// DateView property shows there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private DateTime _dateview;
        public DateTime DateView
        {
          get { return _dateview;}
          set { _dateview = value;}
        }


        #region Fields_List
        /// <summary>
        /// FieldCollection is replaced with a new list on each call, so calling it twice does not
        /// duplicate entries. Each column is looked up through FieldManager with this object's
        /// TableName and a DbType. employee_id is the only column passed true as the last argument,
        /// and working_calendar_id is the only one typed Int16. Date-like columns such as
        /// onboard_dt and termination_dt are registered as strings.
        /// </summary>
        public override void LoadFields()
        {
            // Khai báo số trường và tên trường (để cho vòng lập dùng)
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "finger_print_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "picture_folder", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "picture_file", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "division", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "department", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "manager_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "manager_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "letter_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "function", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "marital_status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "emp_card_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_of_labor", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_of_work", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "place_of_work", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "area_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "region_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "zone_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cost_center_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cost_center", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "onboard_dt", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_dt", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sex", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "termination_dt", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "education", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "daily_working", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "daily_shift", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "workng_hour", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "working_day", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "machine_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "meal_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bank_no", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tax_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tax_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nationality", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "federation_union", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "place_of_birth", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_tel", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "native_place", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "personal_tel", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nation", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "blood_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "religion", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_no", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id_place", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "driver_no", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "driver_level", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "driver_licence_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "passport_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "e_passport_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "entering_exiting_state_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "working_calendar_id", DbType.Int16, false));
        }
        #endregion

		//---------------------CONTROLLER --------------------
		//-------------------- THÊM MỚI------------------
		#region LoadEmptyData
		public override void LoadEmptyData()
		{
			// The always-false WHERE 1=0 returns no rows but still carries the column layout,
			// giving an empty table ready for new rows.
			string commandText = " SELECT * FROM Hrm_Employee_Selected WHERE 1=0 ";
			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(commandText), this.DataSet, this.TableName);
		    // DataTable is re-pointed at the table just loaded, so code that reads DataTable
		    // afterwards sees this empty table; LoadOtherDm then adds the organization lookup
		    // beside it.
		    this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}
		#endregion
		//-------------------- LƯU DỮ LIỆU------------------
		#region SetRole

		public override void SetRole()
		{
					  
			// The new security mode maps to the CRUD employee-info entry of
			// MIRORIAFunctionCollection; otherwise the GARRERIAFunctionCollection entry is used.
			// Only one of the two fields is set on a given call.
			if(this.GARRERIAMain.IsCheckSecurityNew)
			{  
				this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO;
			}
			else
			{
			
				this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO;
			}
		}
		#endregion

		#region UpdateData
		//--------------------SỬA, XÓA DỮ LIỆU------------------
		public override void UpdateData()
		{
		}
		#endregion
		#region SetValueByOrganization
		/// <summary>
		/// Sets is_selected to mValue on each live row whose organization_id passes
		/// Base.Utilities.Functions.InListAbsolute against list_Organization. Rows that do not
		/// match keep their current value, so repeated calls can add or clear one organization's
		/// employees without touching others.
		/// </summary>
		public void SetValueByOrganization(short mValue, string list_Organization)
		{
			foreach(DataRow dr in this.DataTable.Rows)
			{
				// Deleted rows are skipped because reading a column of a deleted DataRow throws
				// DeletedRowInaccessibleException.
				if(dr.RowState != DataRowState.Deleted)
				{
					if(Base.Utilities.Functions.InListAbsolute(dr["organization_id"].ToString(), list_Organization ))
					{
						dr["is_selected"] = mValue;
						dr.EndEdit();
					}
				}
			}
		}
		#endregion
		//--------------------Load dữ liệu phục vụ update, insert ------------------
		#region LoadOtherDm

		/// <summary>
		/// Lấy dữ liệu phục vụ insert, update
		/// </summary>
		public override void LoadOtherDm()
		{
			//Load Other Data Source
			//Kiểm tra để không add trùng table
            if (this.DataSet.Tables.IndexOf(this.GARRERIAMain.TablePr_Hr_Organization.TableName) < 0)
            {
                // A copy is added because a DataTable that already belongs to one DataSet cannot
                // be added to another. The copy is a snapshot of schema and rows, so later changes
                // to GARRERIAMain's table do not reach it.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
		}
		#endregion

		//--------------------Thao tác làm sau khi save dữ liệu ------------------
		#region RefreshDm
		/// <summary>
		/// Cập nhật lại giá trị trong Các Bảng sau khi Save dữ liệu
		/// </summary>
		public override void RefreshDm()
		{
		}
		#endregion

		#region Custom Method

		/// <summary>
		/// Walks the rows in table order and joins SQLString of each selected employee_id with
		/// commas, then trims the outer characters. Each live row must hold an is_selected value
		/// that Convert.ToInt16 accepts, since DBNull throws InvalidCastException. With no selected
		/// rows the result is string.Empty.
		/// </summary>
		public string GetListSelected()
		{
			string strListSelected = string.Empty;
			foreach (DataRow dr in DataTable.Rows)
			{
				if (dr.RowState != DataRowState.Deleted)
				{
					// Only a value of exactly 1 counts as selected; any other number, such as 0 or
					// 2, is left out.
					if (Convert.ToInt16(dr["is_selected"]) == 1)
					{
						// The first id starts the text without a leading comma; each later id is
						// appended after one.
						if (strListSelected.Length == 0)
						{
							strListSelected = GARRERIALib.SQLString(dr["employee_id"].ToString());
						}
						else
						{
							strListSelected += "," + GARRERIALib.SQLString(dr["employee_id"].ToString());
						}
					}
				}
			}

			// Substring(1, Length - 2) drops the first and last character of the whole joined
			// text, not of each id. For example, if the joined text were 'E1','E2' (9 characters),
			// the result would be E1','E2, with the outer characters gone and the ones beside each
			// comma kept.
			if (strListSelected.Length > 0) strListSelected = strListSelected.Substring(1, strListSelected.Length - 2);
			return strListSelected;
		}

		#endregion
	}
}
