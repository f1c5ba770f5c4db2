using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
    /// Ngay tinh cong
	/// </summary>
    public class Dm_Hrm_Workday : ObjectBase 
    {
        /// <summary>
        /// Khoi tao Dm_Hrm_Workday
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hrm_Workday(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Hrm_Workday")
        {
            // Without isempty, every row of the table is read at construction.
            LoadData();
            LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hrm_Workday
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hrm_Workday(GARRERIAMain ftsmain, bool isempty)
			:base(ftsmain, "Dm_Hrm_Workday")
		{
			// The empty form skips the database read; fields are declared either way.
			if ( isempty == false )
			{
				LoadData();
			}
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hrm_Workday
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hrm_Workday(GARRERIAMain ftsmain,DataSet ds)
			:base(ftsmain,ds,"Dm_Hrm_Workday")
		{
			LoadFields();
		}

        /// <summary>
        /// Khoi tao Dm_Hrm_Workday
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hrm_Workday(GARRERIAMain ftsmain,DataSet ds,string tablename)
			:base(ftsmain,ds,tablename,"Dm_Hrm_Workday")
		{
			LoadFields();
		}

		/// <summary>
		/// Load Field
		/// </summary>
		public override void LoadFields()
		{
            this.FieldCollection = new List<FieldInfo>();

            // Workdate is the only DateTime column; the three ids that follow are declared as
            // strings.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Workdate", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkType_Id", System.Data.DbType.String, false ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", System.Data.DbType.String, false ));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkRole_Id", System.Data.DbType.String, false ));
		}

        public override void SetRole()
        {
            // Unlike the scale catalog, this always uses the newer function code, whatever
            // IsCheckSecurityNew holds.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HRM_WORKDAY;
        }
    }
}
