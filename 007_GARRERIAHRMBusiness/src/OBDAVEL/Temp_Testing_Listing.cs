/*
 * Models rows of the "Temp_Testing_Listing" table as a business object built on ObjectBase. Every
 * constructor passes that table name to the base and ends by calling LoadFields, which fills
 * FieldCollection with descriptors from GARRERIAMain's FieldManager. Whether LoadData runs first
 * depends on the constructor: the one-argument form always calls it, the isempty form calls it
 * only when isempty is false, and the DataSet form never calls it, handing the DataSet to the base
 * constructor instead. A tran_id given to the last two constructors is kept in a private field.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
namespace GARRERIA.HRMBusiness.OBDAVEL
{
    /// <summary>
    /// All behaviour beyond the field list and the empty role hook comes from ObjectBase. Callers
    /// pick a constructor by how the data should arrive: loaded here, not loaded, or taken from a
    /// DataSet they already hold.
    /// </summary>
    public class Temp_Testing_Listing : Base.Classes.ObjectBase
    {
        /// <summary>
        /// Set only by the two constructors that take a tran_id. After the one-argument constructor
        /// it stays null.
        /// </summary>
        string Tran_id;
        /// <summary>
        /// Runs LoadData before LoadFields, so the field descriptors are built after the load step.
        /// It does not set Tran_id.
        /// </summary>
        public Temp_Testing_Listing(GARRERIAMain ftsmain) : base(ftsmain, "Temp_Testing_Listing")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty = true gives an object with its field list but no LoadData call. The
        /// tran_id is stored either way, before the load decision is made.
        /// </summary>
        public Temp_Testing_Listing(GARRERIAMain ftsmain, bool isempty, string tran_id) : base(ftsmain, "Temp_Testing_Listing")
        {
            this.Tran_id = tran_id;
            // The test is inverted: false means "not empty", so data is loaded; true skips the
            // load entirely.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// The base receives the caller's DataSet and a true flag, and LoadData is not called here.
        /// Only Tran_id and the field list are set by this class.
        /// </summary>
        public Temp_Testing_Listing(GARRERIAMain ftsmain, DataSet ds, string tran_id) : base(ftsmain, ds, "Temp_Testing_Listing", true)
        {
            this.Tran_id = tran_id;
            this.LoadFields();
        }
        /// <summary>
        /// Builds the full list of field descriptors for this table in a fixed order, one
        /// GetFieldInfo call per column name. Every entry is requested with DbType.String and
        /// false, including date, money and code columns such as Date_of_death, Bonus and
        /// Position_code, so any typing beyond string must come from FieldManager or later code.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again rebuilds the 55
            // entries instead of appending duplicates.
            this.FieldCollection = new List<FieldInfo>();

            // Each descriptor is looked up with this.TableName, the name the base holds, so the
            // table name given to the base constructors controls where every field comes from.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LLock_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Virtue_Card_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Management", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Branch_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Branch", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Identification_No", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Division", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Office", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Security_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "District", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Region", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPECIALDM", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPECIALIST", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_EXEMPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cancel_Insurance", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Doctor", DbType.String, false));
            // Date columns here are requested as DbType.String like every other column.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_of_death", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Depth", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_WORK", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Bonus", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Other_money", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Suspend_payment", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_stop_salary", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_payment", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Grade_level2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Grade_level1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pay_subject_tax", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_salary", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pay_status_sso", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pay_type_SSO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isic_condition", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Insurance_type", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_date", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SpouseName", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mobile_phone", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mobile_phone_corp", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email_address", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email_address_corp", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Blood_group", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Marrige_status", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Religion", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Place_of_birth_district", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Place_of_birth", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationality", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Gender", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Family_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Given_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, false));
            // The same string type applies to Date_of_birth_BE; its values pass through as text.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_of_birth_BE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "National_Identification_Card_No", DbType.String, false));
            // The column name is spelled "tran_id" in lower case, matching the constructor
            // parameter name rather than the Tran_id field. Added last, so it is the final entry
            // in FieldCollection.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_id", DbType.String, false));
        }

        /// <summary>
        /// Overrides the base role hook with an empty body, so a call on this class returns without
        /// doing anything.
        /// </summary>
        public override void SetRole()
        {

        }
    }
}
