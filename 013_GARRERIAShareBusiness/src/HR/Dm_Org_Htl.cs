/*
 * Maps the Dm_Org_Htl table of hotel records onto ObjectBase, registering its columns and granting
 * access through one fixed permission. The constructors either load rows and then register fields,
 * or work on a supplied DataSet. The LoadData override adds a primary key on hotel_id once base
 * loading finishes.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Org_Htl : ObjectBase
    {
        ////<summary>
        /// <remarks>
        /// Name = Constructor
        /// </remarks>
        ////</summary> 
        public Dm_Org_Htl(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Org_Htl")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The extra true argument selects a different base constructor from the other overloads;
        /// LoadData is not called here.
        /// </summary>
        public Dm_Org_Htl(GARRERIAMain ftsmain, DataSet dataset)
            : base(ftsmain, dataset, "Dm_Org_Htl", true)
        {
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true only the fields are registered and no rows are loaded.
        /// </summary>
        public Dm_Org_Htl(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Org_Htl")
        {
            if (isempty == false)
            {
                this.LoadData();
            };
            this.LoadFields();

        }
        ////<summary>
        /// <remarks>
        /// Name = Register fields with data type
        /// </remarks>
        ////</summary> 

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hotel_id", DbType.String, false));
            // htl_no is the only numeric column; the others apart from ttime are strings.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "htl_no", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "htl_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "htl_addr", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "phone", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ttime", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "uuser", DbType.String, true));
        }

        ////<summary>
        /// <remarks>
        /// Name = Set Role access by user
        /// </remarks>
        ////</summary> 
        public override void SetRole()
        {
            // The permission does not depend on IsCheckSecurityNew; the CRUD_DM_ORG_HTL constant
            // is always wrapped in a new MIRORIAFunction.
            this.mMIRORIAFunction = new MIRORIAFunction(GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ORG_HTL);
        }

        public override void LoadData()
        {
            base.LoadData();
            // Setting the key after base.LoadData lets DataTable.Rows.Find look up a hotel by
            // hotel_id; ADO.NET throws here if the loaded rows hold duplicate or null hotel_id
            // values.
            this.DataTable.PrimaryKey = new[] { this.DataTable.Columns["hotel_id"]};
        }
    }
}
