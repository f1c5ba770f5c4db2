/*
 * Describes the detail lines of an asset request: the columns of HR_ASSET_RQ_DETAIL, the
 * permission function that governs them, and the extra lookup tables they use. The constructors
 * differ in where the data comes from. Some attach to an existing data set, as Hr_Asset_RqManage
 * does. Others load the table themselves, and the isempty variant can skip that load. Every
 * constructor ends by calling LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.ASM 
{
	/// <summary>
	///  Chi tiết phiếu yêu cầu tài sản
	/// </summary>
	public class Hr_Asset_Rq_Detail: ObjectBase
	{
		/// <summary>
		/// Builds on the manager's shared data set; only fields are set up here, and no data is
		/// loaded.
		/// </summary>
		public Hr_Asset_Rq_Detail(GARRERIAMain ftsmain, DataSet ds, Hr_Asset_RqManage Manager) : base(ftsmain, ds, "HR_ASSET_RQ_DETAIL", true) 
		{  
			LoadFields();
		}
		
		public Hr_Asset_Rq_Detail(GARRERIAMain ftsmain) : base(ftsmain, "HR_ASSET_RQ_DETAIL")
		{ 
			LoadData();
			LoadFields();
		}

		public Hr_Asset_Rq_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_ASSET_RQ_DETAIL")
		{
			// With isempty true, the object gets its field list but no rows.
			if ( !isempty )
			{
				LoadData();
			}
			
			LoadFields();
		}

		public Hr_Asset_Rq_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HR_ASSET_RQ_DETAIL")
		{
			LoadFields();
		}

		public Hr_Asset_Rq_Detail(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "HR_ASSET_RQ_DETAIL")
		{ 
			LoadFields();
		}

		public override void LoadFields()
		{
			// Each call replaces the field list. ROW_ID is the only field passed true as the
			// fourth argument. REQUIREMENT_ID links each line to its header.
			base.FieldCollection = new List<FieldInfo>();
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_ID", DbType.Int32, true ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUIREMENT_ID", DbType.Int32, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_ID", DbType.Int32, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NO", DbType.String, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NAME", DbType.String, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_CLASS_ID", DbType.Int32, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_CLASS_CODE", DbType.String, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_QTY", DbType.Int32, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REASON", DbType.String, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false ));
			base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, false ));
			// No field is excluded.
			this.ExcludedFieldList = "";
		}
		
		public override void SetRole()
		{
			// Ties access checks for this table to its own CRUD function.
			mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ASSET_RQ_DETAIL; //Role tran cụ thể
		}  
		
		public override void LoadOtherDm()
		{
			// Skipped if the table already exists. In the manager's shared data set, HR_EMPLOYEE
			// is loaded first by LoadDm keyed on EMPLOYEE_ID, so that load stays in place and this
			// EMPLOYEE_CODE-keyed load never runs.
			if ( mDataSet.Tables.IndexOf("HR_EMPLOYEE") < 0 )
			{
				DataTable tTable2 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "HR_EMPLOYEE", "HR_EMPLOYEE", "EMPLOYEE_CODE");
			}
			if ( mDataSet.Tables.IndexOf("SY_USER") < 0 )
			{
				DataTable tTable3 = GARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "SY_USER", "SY_USER", "USER_ID");
			}
		}
	}
}
