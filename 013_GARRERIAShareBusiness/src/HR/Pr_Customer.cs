/*
 * Represents rows of the Pr_Customer table on top of ObjectBase and describes eight of its
 * columns. Every constructor passes the table name to the base. Some constructors call LoadData
 * first, unless isempty is true; others take an existing DataSet. Every one ends by calling
 * LoadFields, so the field list is built after the base setup.
 */
using System.Collections.Generic;

namespace GARRERIA.ShareBusiness.HR
{
    public class Pr_Customer : Base.Classes.ObjectBase
    {

        public Pr_Customer(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain,"Pr_Customer")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty set to true, the object starts without calling LoadData, but its field list
        /// is still built.
        /// </summary>
        public Pr_Customer(Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Customer")
        {
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        public Pr_Customer(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "Pr_Customer")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Passes both the given tablename and Pr_Customer to the base. Which of them LoadFields
        /// later reads as TableName depends on ObjectBase.
        /// </summary>
        public Pr_Customer(Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds,string tablename) : base(ftsmain, ds, tablename, "Pr_Customer")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Replaces any earlier FieldCollection with a new list, so calling it again resets the
        /// fields instead of appending. Each entry is looked up through FieldManager by
        /// base.TableName, column name and DbType.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<Base.Systems.FieldInfo>();

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "vendorissystem", System.Data.DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "transportlevel", System.Data.DbType.String, true));

            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "server_path", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "videotreekey", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hastreekeyclient", System.Data.DbType.Boolean, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "roletype", System.Data.DbType.String, true));
            
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "vendor_type", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "createddate", System.Data.DbType.DateTime, true));
        }
       

        /// <summary>
        /// Overrides the base role step with an empty body, so this class takes no action here.
        /// </summary>
        public override void SetRole()
        {

        }

    }
}
