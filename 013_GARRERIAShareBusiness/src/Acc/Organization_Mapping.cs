/*
 * Maps organization records for the ObjectBase framework over the Organization_Mapping table,
 * which has three string columns. Besides its own rows, the object keeps two lookup tables in the
 * same DataSet. LoadOtherDm adds Organization and the employee rows of Dm_Detail_Employee only
 * when they are missing, while RefreshDm reloads both every time. SetRole ties the table to one
 * security function.
 */
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Organization_Mapping : ObjectBase
    {
        public Organization_Mapping(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Organization_Mapping")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// LoadData runs only when isempty is false; LoadFields runs either way.
        /// </summary>
        public Organization_Mapping(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
           : base(ftsmain, "Organization_Mapping")
        {

            if (isempty == false)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Works on the caller's DataSet and skips LoadData.
        /// </summary>
        public Organization_Mapping(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
          : base(ftsmain, ds, "Organization_Mapping")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID", DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_ID_TTSV", DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name, so an existing
            // Organization table is reused rather than loaded again.
            if(this.DataSet.Tables.IndexOf("Organization") ==-1)
            {
                System.Data.DataTable dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Organization", string.Empty, "OId");
            }

            if (this.DataSet.Tables.IndexOf("Dm_Detail_Employee") ==-1)
            {
                // The filter text is built from PrDetailType.EMPLOYEE, giving "Detail_Type =
                // 'EMPLOYEE'", so only employee rows are loaded.
                System.Data.DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Detail_Employee", string.Empty, string.Concat("Detail_Type = '", PrDetailType.EMPLOYEE, "'"));
            }
        }

        public override void RefreshDm()
        {
            // There is no presence check here: both tables are loaded again on every call, even
            // when already present.
            System.Data.DataTable dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Organization", string.Empty, "OId");
            System.Data.DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Detail_Employee", string.Empty, string.Concat("Detail_Type = '", PrDetailType.EMPLOYEE, "'"));

        }

        public override void SetRole()
        {
            GARRERIAFunction = Base.Security.GARRERIAFunctionCollection.ORGANIZATION_MAPPING;
        }


    }
}
