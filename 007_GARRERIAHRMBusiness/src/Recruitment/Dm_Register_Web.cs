/*
 * Loads rows of the Hr_RegisterWebsite table into the inherited DataSet and declares the eight
 * fields the base class works with. Both constructors run LoadData before LoadFields, and the
 * second one can skip the load. LoadData builds its WHERE clause from the inherited Condittion
 * string and from the email field, then calls LoadOtherDm. A constructor loads while email is
 * still empty, so an email filter only applies to a later LoadData call made after email is set.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.ShareBusiness;

    public class Dm_Register_Web: ObjectBase
    {
        #region private variables
        /// <summary>
        /// When not empty, LoadData keeps only rows whose EmailAddress or PhoneNumber equals this
        /// value, so one value can match either column.
        /// </summary>
        public string email = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Register_Web(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_RegisterWebsite")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Constructor có tham số
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Register_Web(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_RegisterWebsite")
        {
            // With isempty true no query runs, so the DataTable stays unset until LoadData is
            // called, while the field list is still built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion
        #region Load Fields

        public override void LoadFields()
        {
            // A new list is made on each call, so calling again replaces the earlier field set
            // instead of adding duplicates.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmailAddress", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Password", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsActive", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PhoneNumber", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FullName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Color", DbType.String, false));
        }
        #endregion
        #region SetRole
        /// <summary>
        /// Set quyền
        /// </summary>
        public override void SetRole()
        {

        }
        /// <summary>
        /// Load toan bo du lieu len 
        /// </summary>
        public override void LoadData()
        {
            try
            {
                DbCommand Command = null;
                string SqlString = string.Empty;
                SqlString = "SELECT * FROM  Hr_RegisterWebsite WHERE %s";
                // An empty or blank Condittion would leave a bare WHERE, so " 1=1 " stands in to
                // match every row.
                if(Condittion.Trim().Length ==0)
                {
                    Condittion = " 1=1 ";
                }
                SqlString = SqlString.Replace(@"%s", Condittion);
                if (!string.IsNullOrEmpty(email))
                {
                    // With Condittion empty and email "abc", the query ends "WHERE  1=1  AND
                    // (EmailAddress=@EmailAddress or PhoneNumber = @EmailAddress )".
                    SqlString = SqlString + @" AND (EmailAddress=@EmailAddress or PhoneNumber = @EmailAddress )";
                }
                Command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString);
                // The parameter is bound even when the email clause was not appended, and then the
                // query does not use it.
                GARRERIAMain.DbMain.AddInParameter(Command, "EmailAddress", DbType.String, email);
                if (DataTable != null)
                {
                    // Existing rows are cleared before the fill so a reload replaces them rather
                    // than adding to them.
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
                //gan tagble cho datatable
                DataTable = DataSet.Tables[TableName];
                // Load du lieu cho cac bang Dm khac
                LoadOtherDm();
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion
    }
}
