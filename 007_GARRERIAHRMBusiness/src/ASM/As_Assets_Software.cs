/*
 * Wraps the asset-software table as a business object that builds its field list, loads rows into
 * a shared DataSet and stamps new rows with the current asset number. LoadData picks its query in
 * a fixed order: a caller-supplied condition first, then the Assets_No field, and otherwise an
 * always-false filter that loads the columns but no rows. Both LoadData and LoadEmptyData end by
 * calling LoadOtherDm, which adds the related software-file table to the same DataSet the first
 * time. Set Assets_No before calling LoadData or AddNew, because both read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Assets_Software : ObjectBase
	{
        public string InitOrganization;

        /// <summary>
        /// Key used by LoadData's second branch and copied onto every row created by AddNew; while
        /// it is empty, LoadData loads no rows unless a condition is set.
        /// </summary>
        public string Assets_No = string.Empty;
        
        /// <summary>
        /// Only registers fields and does not call LoadData, so the rows come from the DataSet the
        /// caller passes in.
        /// </summary>
        public As_Assets_Software(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename):base(ftsmain,ds, tablename, TABLE_NAME)
        {
            LoadFields();
        }

		public As_Assets_Software(GARRERIAMain ftsmain):base(ftsmain, TABLE_NAME)
        {
           LoadData();

           LoadFields();
        }

		public As_Assets_Software(GARRERIAMain ftsmain, bool isempty):base(ftsmain,TABLE_NAME)
        {
           // Passing true skips the query, so DataTable stays as the base constructor left it
           // until LoadData or LoadEmptyData runs.
           if(!isempty){LoadData();}

           LoadFields();
        }


        public As_Assets_Software(GARRERIAMain ftsmain, string Condittion):base(ftsmain,TABLE_NAME,Condittion)
        {
			if( Condittion != string.Empty || Condittion != null)
			{
				this.Condittion = Condittion;
			}

			// Here the fields are registered before the load, the reverse of the order in the
			// single-argument constructor.
			LoadFields();

            LoadData();
        }

        /// <summary>
        /// Registers 28 columns in table order; all are strings except InsertedDatetime (DateTime)
        /// and InsertedUserID (Int32), so Delivery_Date and Valid_Date_Period are also handled as
        /// strings.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assets_No", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_No", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_Code", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_Title", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_Name", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_Type", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Software_Version", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supplier_Partner_No", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Purchase_No", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Delivery_Date", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Valid_Date_Period", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "License_No", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "License_Key", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hotline", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Email", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Notes", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note1", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note2", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note3", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note4", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note5", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note6", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note7", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note8", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note9", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note10", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsertedDatetime", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "InsertedUserID", DbType.Int32));
            this.ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            string sql = "";
            // The condition branch takes priority, so a set condition overrides a set Assets_No.
            if(this.Condittion != string.Empty)
            {
                sql = GARRERIA.Shared.Common.GetSelectString( "*",this.TableName);

                if (GARRERIAMain.IsMultiOrganization)
                {

                    // An OrganizationID of "0" skips the organization filter and leaves only the
                    // caller's condition. With condition C in a multi-organization setup and ID
                    // "5", the query becomes the select string, " where ", C, " and ", and then
                    // the organization filter.
                    if (GARRERIAMain.UserInfo.OrganizationID != "0")
                    {
                        sql = GARRERIA.Shared.Common.getSQLString(sql, " where ", this.Condittion, " and ", this.GetOrganizationFilter());
                    }
                    else
                        sql = GARRERIA.Shared.Common.JoinString(sql, " where ", this.Condittion);
                }
                else
                    sql = GARRERIA.Shared.Common.JoinString(sql, " where ", this.Condittion);


               var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // The table is emptied before the refill so that it holds only the rows from this
                // query when LoadDataSet fills the same table name again.
                if (this.DataTable != null)
                    this.DataTable.Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbcmd,this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            else if(Assets_No.Length > 0)
            {
                // The asset number is sent as a parameter rather than built into the text; the
                // parameter name comes from BuildParameterName, so it matches the database's
                // placeholder style.
                sql = GARRERIA.Shared.Common.GetSelectWhereString("*",this.TableName, "Assets_No", GARRERIAMain.BuildParameterName("Assets_No"));

                var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(dbcmd,"Assets_No",DbType.String, Assets_No);

                if(this.DataTable != null)
                    this.DataTable.Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbcmd,this.DataSet,this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // "0=1" matches no row, so this load only gives the table its columns.
                sql = GARRERIA.Shared.Common.JoinString(GARRERIA.Shared.Common.GetSelectString( "*",this.TableName), " where ", "0=1");

                var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if(this.DataTable != null)
                    this.DataTable.Clear();

                GARRERIAMain.DbMain.LoadDataSet(dbcmd,this.DataSet,this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];

               
            }

            LoadOtherDm();

        }
		
		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();
			// Links the new row to the current asset; for example, with Assets_No "A01", the row
			// gets "A01" even if it is later left unchanged.
			dr["Assets_No"] = this.Assets_No;

			// EndEdit ends the row's edit state before the caller receives it.
			dr.EndEdit();
			return dr;
		}

		public override void LoadOtherDm()
		{
			// IndexOf returns -1 when the table is absent, so repeated LoadData or LoadEmptyData
			// calls load the software-file table only once per DataSet.
			if(this.DataSet.Tables.IndexOf("AS_Assets_Software_File") < 0)
			{
				DataTable dttempource = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"AS_Assets_Software_File","Software_No","Software_No");
			}
		}

        /// <summary>
        /// LoadEmptyData : Load the datatable with empty records
        /// </summary>
        public override void LoadEmptyData()
        {
            // Names the columns explicitly instead of using "*", and the "0=1" filter returns the
            // column layout with no rows, for example for a blank entry form.
            string sql = "select  Assets_No,Software_No,Software_Code,Software_Title,Software_Name,Software_Type,Software_Version,Supplier_Partner_No,Purchase_No,Delivery_Date,Valid_Date_Period,License_No,License_Key,Hotline,Email,Notes,Note1,Note2,Note3,Note4,Note5,Note6,Note7,Note8,Note9,Note10,InsertedDatetime,InsertedUserID from AS_Assets_Software where 0=1 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
            
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        public override void SetRole()
        {
            // Ties this object to the CRUD permission entry for asset software, which the base
            // class uses for role checks.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_SOFTWARE;
        }

        public override void CheckBusinessRules()
        {
            // The base rules run first, before this table's rows are walked.
            base.CheckBusinessRules();

            int count = 0;

            foreach (System.Data.DataRow dr in this.DataTable.Rows)
            {
                System.Data.DataRowState rs = dr.RowState;

                count++;
            }

        }
        

	}
}
