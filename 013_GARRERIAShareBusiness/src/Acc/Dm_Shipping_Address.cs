/*
 * Manages shipping addresses in dm_shipping_address, optionally scoped to one PR_DETAIL_ID. Every
 * constructor stores that id and clears the base Condittion before loading anything, so the
 * overridden LoadData sees it. An empty id falls back to the base load; any other value runs a
 * parameterized select limited to that id. AddNew stamps new rows with the same id, and
 * LoadOtherDm and RefreshDm bring active provinces, districts and regions into the DataSet.
 * CheckBusinessRules needs the DM_REGION table they load in order to validate REGION_ID.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Dm_Shipping_Address : ObjectBase
    {
        /// <summary>
        /// Starts empty, which LoadData and IsPrDetail read as no scope.
        /// </summary>
        private string mPr_Detail_Id = string.Empty;

        /// <summary>
        /// The id is set before LoadData because the override reads it to choose between the full
        /// and the filtered load.
        /// </summary>
        public Dm_Shipping_Address(GARRERIAMain ftsmain, string pr_detail_id) : base(ftsmain, "dm_shipping_address")
        {
            this.Pr_Detail_Id = pr_detail_id;
            base.Condittion = string.Empty;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched, yet the id is kept for AddNew and any later
        /// LoadData call.
        /// </summary>
        public Dm_Shipping_Address(GARRERIAMain ftsmain, bool isempty, string pr_detail_id) : base(ftsmain, "dm_shipping_address")
        {
            this.Pr_Detail_Id = pr_detail_id;
            base.Condittion = string.Empty;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// No load happens here; the stored id still governs AddNew and any later LoadData call.
        /// </summary>
        public Dm_Shipping_Address(GARRERIAMain ftsmain, DataSet ds, string pr_detail_id) : base(ftsmain, ds, "dm_shipping_address")
        {
            this.Pr_Detail_Id = pr_detail_id;
            base.Condittion = string.Empty;
            this.LoadFields();
        }

        public bool IsPrDetail
        {
            get
            {
                // Compares only with string.Empty, so a null id counts as a scope and sends
                // LoadData down the filtered branch.
                return (this.Pr_Detail_Id != string.Empty);
            }
        }

        public string Pr_Detail_Id
        {
            get
            {
                return this.mPr_Detail_Id;
            }
            set
            {
                this.mPr_Detail_Id = value;
            }
        }

        public override void LoadData()
        {
            // An empty id defers to the base load, with no PR_DETAIL_ID filter added by this
            // class.
            if(this.Pr_Detail_Id == string.Empty)
            {
                base.LoadData();
            }
            else
            {
                // The id is bound as a command parameter rather than concatenated into the SQL;
                // BuildParameterName forms the placeholder that AddInParameter then binds under
                // the name PR_DETAIL_ID.
                string condittion = "select * from DM_SHIPPING_ADDRESS WHERE PR_DETAIL_ID=" + base.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
                DbCommand command = base.GARRERIAMain.DbMain.GetSqlStringCommand(condittion);
                base.GARRERIAMain.DbMain.AddInParameter(command, "PR_DETAIL_ID", DbType.String, this.Pr_Detail_Id);
                // Rows come through LoadDataByCommand with this command instead of through the
                // base LoadData.
                base.LoadDataByCommand(command);
            }
        }

        public override void LoadFields()
        {
            // Only PR_KEY, a Guid, is passed true in the last argument; ACTIVE is Boolean and the
            // rest are strings.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACTIVE", DbType.Boolean, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USER_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ADDRESS_NO", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ADDRESS_LOT", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "STREET_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INDUSTRIAL_ZONE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "COMMUNE", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DISTRICT_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "REGION_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ADDRESS", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PROVINCE_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup is fetched only when missing, limited to ACTIVE=1 rows and to its id and
            // name columns.
            if (base.DataSet.Tables.IndexOf("DM_PROVINCES") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_DISTRICTS") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_REGION") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_REGION", "REGION_ID,REGION_NAME", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads all three lookups whether or not they are already present.
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_REGION", "REGION_ID,REGION_NAME", "ACTIVE=1");
        }

        public override void SetRole()
        {
            // Binds this object to the DM_SHIPPING_ADDRESS entry of the function collection.
            base.GARRERIAFunction = GARRERIAFunctionCollection.DM_SHIPPING_ADDRESS;
        }

        public override DataRow AddNew()
        {
            // New rows take the current id, which is empty when the object is unscoped; EndEdit
            // commits the assignment before the row is returned.
            DataRow row = base.AddNew();
            row["PR_DETAIL_ID"] = this.Pr_Detail_Id;
            row.EndEdit();
            return row;
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first; then the REGION_ID of each Added or Modified row must exist in
            // DM_REGION.
            base.CheckBusinessRules();
            // count is the row's position in DataTable.Rows and advances for every row, including
            // unchanged and deleted ones, so the reported index matches table order. For example,
            // rows [Unchanged, Added with unknown region] raise the error with index 1.
            int count = 0;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // An empty REGION_ID is allowed, and so is DBNull, whose ToString is empty.
                    // Rows.Find searches by primary key, so DM_REGION must already be loaded by
                    // LoadOtherDm or RefreshDm and carry a key. A region that is inactive was
                    // filtered out of that load and therefore fails here.
                    if ((row["REGION_ID"].ToString() != string.Empty) && (base.DataSet.Tables["DM_REGION"].Rows.Find(row["REGION_ID"]) == null))
                    {
                        // The first failing row stops the check; later rows are not examined.
                        throw new GARRERIAException(null, "MSG_INVALID_REGION_ID", new object[] { base.TableName, "REGION_ID", count });
                    }
                }
                count++;
            }
        }
    }
}
