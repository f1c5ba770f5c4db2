/*
 * Holds a candidate's photo record from the HR_CANDIDATES_IMAGES table in a DataTable keyed by a
 * candidate ID string. Each constructor that loads stores the ID if one is given, fills the table
 * through LoadData, then builds the field list with LoadFields. LoadData picks its query from the
 * ID: a numeric ID is matched against ROWID, any other non-empty ID uses a tenant-specific query,
 * and an empty ID loads a row-capped sample. The photo is then read or written through the first
 * row, or through a row matched by ID in SetImage, and AddNew stamps new rows with the stored ID.
 */
#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

#endregion

namespace GARRERIA.HRMBusiness.Recruitment
{
    /// <summary>
    /// Đối tượng lưu trữ hình ảnh theo stt
    /// </summary>
    public class Hr_Candidates_Images : ObjectBase
    {
        /// <summary>
        /// Empty by default, which sends LoadData down its capped, unfiltered branch and makes
        /// AddNew stamp new rows with an empty ID.
        /// </summary>
        private string _Candidates_ID = string.Empty;

        public Hr_Candidates_Images(GARRERIAMain ftsmain, bool isempty) : 
                base(ftsmain, "HR_CANDIDATES_IMAGES")
        {
            // When isempty is true no query runs, and the ID stays empty, so a later LoadData call
            // would load the capped sample.
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

		public Hr_Candidates_Images(GARRERIAMain ftsmain, string candidates_id) : 
				base(ftsmain, "HR_CANDIDATES_IMAGES")
		{
			this._Candidates_ID = candidates_id;
			
			LoadData();

            LoadFields();
        }

        /// <summary>
        /// Works on the supplied DataSet, so the loaded table is placed in that set under the table
        /// name.
        /// </summary>
        public Hr_Candidates_Images(GARRERIAMain ftsmain, DataSet ds, string candidates_id) : 
			base(ftsmain, ds, "HR_CANDIDATES_IMAGES")
        {
			this._Candidates_ID = candidates_id;
			
			LoadData();

            LoadFields();
        }

		public string Candidates_ID
		{
			get
			{
				return _Candidates_ID;
			}
			set
			{
				_Candidates_ID = value;
			}
		}

        /// <summary>
        /// Tạo tự động
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call, and CANDIDATES_ID is the only column passed false
            // as the last argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CANDIDATES_PHOTO", DbType.Binary, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_MODIFIED", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTENT", DbType.String, true));
            this.ExcludedFieldList = SQLStringManager.HrmAllAccessRights;
        }
        
        public override void SetRole()
		{
			mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
		}

        /// <summary>
        /// Load thông tin và data thong qua ID
        /// </summary>
        public override void LoadData()
        {
            string stringCommand = string.Empty;
            DbCommand selectCommand = null;

            // Example: "10452" passes IsLong and is matched against ROWID, "UV-07" goes to the
            // tenant query, and "" falls through to the row-capped select.
            if (this._Candidates_ID.Length > 0)
            {
                if (SQLStatic.IsLong(this._Candidates_ID))
                {
                    stringCommand = "SELECT * FROM HR_CANDIDATES_IMAGES WHERE ROWID=@CANDIDATES_ID";
                    selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                    this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "CANDIDATES_ID", DbType.String, this._Candidates_ID);
                    
                    // The table is cleared first so that rows from an earlier load do not stay
                    // mixed with the new result.
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }

                    this.GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                }
                else
                {
                    stringCommand = SQLStringManager.Get_HR_CANDIDATES_IMAGES(this.GARRERIAMain.TenantID);
                    selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                    this.GARRERIAMain.DbMain.AddInParameter(selectCommand, "CANDIDATES_ID", DbType.String, this._Candidates_ID);
                    
                    if (this.DataTable != null)
                    {
                        this.DataTable.Clear();
                    }

                    this.GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
                    this.DataTable = this.DataSet.Tables[this.TableName];
                }
            }
            else
            {
                // ROWNUM < N returns at most N-1 rows, for example 99 rows when LoadDataRowNum is
                // 100.
                stringCommand = string.Format("SELECT * FROM {0} WHERE ROWNUM < {1}", this.TableName, ApplicationSetting.LoadDataRowNum);
                selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);

                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                this.GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
        }

        public override void LoadEmptyData()
        {
            string stringCommand = string.Format("SELECT * FROM {0} WHERE ROWNUM < {1}", this.TableName, ApplicationSetting.LoadDataRowNum);
            DbCommand selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Unlike LoadData, this method always ignores the stored ID, and it also calls
            // LoadOtherDm after filling.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Them dong moi
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
			// This value may be an empty string when the object was built without an ID.
			row["CANDIDATES_ID"] = this._Candidates_ID;
            row.EndEdit();

            return row;
        }
        
		public byte[] CANDIDATES_PHOTO
		{
			get
			{
				// Only the first row is read, and with no rows or a database null in that column
				// the getter returns null.
				if (this.DataTable.Rows.Count > 0)
				{
					if (this.DataTable.Rows[0]["CANDIDATES_PHOTO"] != System.DBNull.Value)
					{
						return (byte[])this.DataTable.Rows[0]["CANDIDATES_PHOTO"];
					}
				}
			
				return null;
			}
			set
			{
				// With no rows the assignment is dropped silently, so AddNew must run first to
				// give the setter a row to write to.
				if (this.DataTable.Rows.Count > 0)
				{
					this.DataTable.Rows[0]["CANDIDATES_PHOTO"] = value;
				}
			}
		}

        public bool SetImage(string candidates_id, byte[] value)
        {
            // An empty ID returns false without scanning, and a null ID scans but never equals a
            // cell's ToString result, so it also ends with false.
            if (candidates_id == (string.Empty))
            {
                return false;
            }

            foreach (DataRow row in this.DataTable.Rows)
            {
                // Only the first matching row is updated, so later rows with the same ID keep
                // their old photo.
                if (row["CANDIDATES_ID"].ToString() == candidates_id)
                {
                    row["CANDIDATES_PHOTO"] = value;
                    row.EndEdit();
                    return true;
                }
            }
            
            return false;
        }
    }
}
