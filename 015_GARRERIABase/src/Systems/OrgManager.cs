/*
 * Caches organization data per table and uses it to build and check multi-level key codes for the
 * current user's organization. At construction OrgInit loads every row of TableInfo.GetAllOrg into
 * ht_OrgInfo. Segment lengths and segment values are read from ht_OrgSize and ht_OrgPattern, and
 * each lookup falls back to a table-level default when no entry exists. BuildCompositeValue walks
 * the key level by level and emits, for each level, a fixed segment, padding, or a comma list of
 * values found in a DataTable. Validate and the two ValidateDelete overloads walk the same levels
 * over a given key and throw GARRERIAException on a mismatch. These walks read TableManager and
 * UserInfo through m_GARRERIAMain, so that reference must be set by the internal constructor or by
 * the setter before they run.
 */
using System;
using System.Collections;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.Base.Systems
{
	public class OrgManager
	{
		/// <summary>
		/// When not null, OrgInit takes DbMain from this object in preference to
		/// m_GARRERIADatabase.
		/// </summary>
		GARRERIAMainBase m_GARRERIAMain;
		Database m_GARRERIADatabase;
		/// <summary>
		/// Keys are "tableOrdCode@orgId@cascadeStr", with each part trimmed. The value is a
		/// one-element object array holding the org format text.
		/// </summary>
		Hashtable ht_OrgInfo;
		/// <summary>
		/// Keyed "TABLEORDCODE@level". The first element of the value is read as a segment length.
		/// </summary>
		Hashtable ht_OrgSize;
		/// <summary>
		/// Keyed "TABLEORDCODE@orgId@level". The same first element is read as a string by
		/// GetSegmentValue and as a boolean by IsSegmentFlagged.
		/// </summary>
		Hashtable ht_OrgPattern;
        /// <summary>
        /// Repeated once per character position to fill a segment that has no fixed value.
        /// </summary>
        string padString = "-";

		/// <summary>
		/// With this constructor, UserInfo, TableManager and the database all come from
		/// garreriaMain.
		/// </summary>
		internal OrgManager(GARRERIAMainBase garreriaMain )    //根据FTSMain取得DataBase
		{
			m_GARRERIAMain = garreriaMain;
			ht_OrgInfo = new Hashtable();
			ht_OrgSize = new Hashtable();
			ht_OrgPattern = new Hashtable();
			// OrgInit picks its database from m_GARRERIAMain.DbMain, so the field must be assigned
			// before this call.
			OrgInit();
		}

		/// <summary>
		/// This constructor leaves m_GARRERIAMain null. Every method that reaches TableManager or
		/// UserInfo needs the GARRERIAMain setter called first.
		/// </summary>
		public OrgManager( Database database )  // 根据database直接取得DataBase
		{
			m_GARRERIADatabase = database;
			ht_OrgInfo = new Hashtable();
			ht_OrgSize = new Hashtable();
			ht_OrgPattern = new Hashtable();
			// m_GARRERIAMain is still null here, so OrgInit reads from m_GARRERIADatabase.
			OrgInit();
		}

		/// <summary>
		/// Write-only. Setting it does not reload the caches. BuildCompositeValue, Validate, both
		/// ValidateDelete overloads and a GetSegmentLength cache miss all dereference it.
		/// </summary>
		public GARRERIAMainBase GARRERIAMain
		{
			set
			{
				m_GARRERIAMain = value ;
			}
		}

		/// <summary>
		/// Read-only shortcut to GetCodeValue with the same three key parts.
		/// </summary>
		internal string this[string tableOrdCode, string orgId, string cascadeStr]
		{
			get { return GetCodeValue(tableOrdCode, orgId, cascadeStr); }
		}

		internal string GetCodeValue( string tableOrdCode, string orgId, string cascadeStr )
		{
			Hashtable ht = ht_OrgInfo;
            // The table code is upper-cased here, while OrgInit stores it only trimmed. A cached
            // row therefore matches only if its stored table code is already upper case. orgId and
            // cascadeStr must match exactly.
            string key = string.Concat(new string[] { 
                	tableOrdCode.ToUpper(),
				    "@",
                    orgId,
				    "@",
                    cascadeStr});
			object[] info = (object[])ht[ key ];
			// An unknown combination yields an empty string. A hit yields a message text built
			// around the cached format value.
			if( info == null )
			{
				return "" ;
			}
			else
			{
                return string.Concat("组织", info[0].ToString(), "找不到");
			}
		}

		internal int GetSegmentLength( string tableOrdCode, int level )
		{
			Hashtable ht = ht_OrgSize;
            string key = string.Concat(new string[] { 
                	tableOrdCode.ToUpper(),
				    "@",
                    level.ToString()});
			object[] info = (object[])ht[ key ];
			if( info == null )
			{
				// A level with no cached size falls back to the table's total code length. This
				// dereferences m_GARRERIAMain.
				return m_GARRERIAMain.TableManager.GetIdLength( tableOrdCode );
			}
			else
			{
				return Convert.ToInt32(info[0]);
			}
		}

		/// <summary>
		/// Adds the lengths of the levels below `level`, stepping by TableInfo.OrgPerLength. With a
		/// step of 2 and a level of 6, it sums levels 0, 2 and 4. A level of 0 or less returns 0.
		/// </summary>
		internal int GetTotalLength( string tableOrdCode, int level )
		{
			int sum = 0;
			for( int i = 0; i < level; i+= TableInfo.OrgPerLength )
			{
				sum += GetSegmentLength( tableOrdCode, i );
			}
			return sum;
		}

		internal string GetSegmentValue( string tableOrdCode, string orgId, int level )
		{
			Hashtable ht = ht_OrgPattern;
            string key = string.Concat(new string[] { 
                	tableOrdCode.ToUpper(),
				    "@",
                    orgId,
				    "@",
                    level.ToString()});
			object[] info = (object[])ht[key];
			// A missing entry gives "", which the builders and validators treat as no fixed
			// segment for the organization.
			if( info != null )
			{
				return info[0].ToString();
			}
			else
			{
				return "";
			}
        }

		internal bool IsSegmentFlagged( string tableOrdCode, string orgId, int level)
		{
			Hashtable ht = ht_OrgPattern;
            string key = string.Concat(new string[] { 
                	tableOrdCode.ToUpper(),
				    "@",
                    orgId,
				    "@",
                    level.ToString()});
			object[] info = (object[])ht[key];
			if( info != null )
			{
				// Convert.ToBoolean on a string accepts only "True" or "False", ignoring case, and
				// throws FormatException otherwise.
				return Convert.ToBoolean(info[0]);
			}
			else
			{
				// With no entry, the table-wide default TableInfo.OrgIsNumType decides whether the
				// level is flagged.
				return TableInfo.OrgIsNumType;
			}
		}

		private void OrgInit()
		{
			// Hashtable.Add throws ArgumentException on a repeated key. Two result rows whose
			// trimmed table code, org id and cascade string coincide therefore abort the load.
			ht_OrgInfo.Clear();
			Database db;
			if( m_GARRERIAMain != null )
			{
				db =  m_GARRERIAMain.DbMain;
			}
			else
			{
				db = m_GARRERIADatabase; 
			}
			// In install mode or on a dev database, rows are streamed through a reader that the
			// using block disposes. Otherwise the whole result is loaded into a DataTable first.
			// Both branches build the same key and value.
			if (db.WorkingMode == GARRERIAWorkingMode.SystemInstallMode || db.IsDev)
			{
				string query1 = TableInfo.GetAllOrg;
				using (IDataReader idr = db.ExecuteReader(db.GetSqlStringCommand(query1)))
				{
					while (idr.Read())
					{
						ht_OrgInfo.Add(string.Concat(new string[] {
										((IDataRecord)idr)[TableInfo.SYSTEM_TABLEORDCODE].ToString().Trim(),
										"@",
										((IDataRecord)idr)[TableInfo.SYSTEM_ORGID].ToString().Trim(),
										"@",
										((IDataRecord)idr)[TableInfo.SYSTEM_CASCADESTR].ToString().Trim()}),
													  new object[] { ((IDataRecord)idr)[TableInfo.SYSTEM_ORGFORMAT].ToString().Trim() });
					}
				}
			}
			else
			{
				string query1 = TableInfo.GetAllOrg;
				DataRowCollection drc = db.LoadDataTable(db.GetSqlStringCommand(query1), "dt1").Rows;
				foreach (DataRow dr in drc)
				{
					ht_OrgInfo.Add(string.Concat(new string[] { 
										dr[TableInfo.SYSTEM_TABLEORDCODE].ToString().Trim(),
										"@",
										dr[TableInfo.SYSTEM_ORGID].ToString().Trim(),
										"@",
										dr[TableInfo.SYSTEM_CASCADESTR].ToString().Trim() }), 
									 new object[] { dr[TableInfo.SYSTEM_ORGFORMAT].ToString().Trim() } );
				}
			}
		}

		/// <summary>
		/// Returns an empty string when the table's GetIdWidth is 0 or less. Otherwise it returns
		/// the composite code pattern or throws.
		/// </summary>
		internal string BuildCompositeValue( DataTable data, string tableOrdCode )
		{
			if (m_GARRERIAMain.TableManager.GetIdWidth(tableOrdCode) > 0)
			{
                // Sums the segment lengths for levels 0 through the width, inclusive. With a
                // non-empty prefix it then adds width − OrgPerLength more. The total must equal
                // GetIdLength, or OrgNavigatorMessage12 is thrown.
                int sumLength = 0;
                for (int i = 0; i <= m_GARRERIAMain.TableManager.GetIdWidth(tableOrdCode); i = i + TableInfo.OrgPerLength)
                {
                    sumLength = sumLength + GetSegmentLength(tableOrdCode, i);
                }
                if (m_GARRERIAMain.TableManager.GetIdPrefix(tableOrdCode) != string.Empty)
                {
                    sumLength = sumLength + m_GARRERIAMain.TableManager.GetIdWidth(tableOrdCode) - TableInfo.OrgPerLength;
                }
                if (sumLength == m_GARRERIAMain.TableManager.GetIdLength(tableOrdCode))
				{
                    string result = string.Empty;
                    string cascadeStr = m_GARRERIAMain.TableManager.GetIdPrefix(tableOrdCode);
                    int begin = 0;
                    int currentOrgLength = 0;
                    for (int level = 0; level <= m_GARRERIAMain.TableManager.GetIdWidth(tableOrdCode); level += TableInfo.OrgPerLength)
                    {
                        // Once some text has been emitted, a non-empty prefix is inserted before
                        // each later level, wrapped in OrgCascadeLeft and OrgCascadeRight.
                        if (result != string.Empty)
                        {
                            if (cascadeStr != string.Empty)
                            {
                                result = string.Concat(result, TableInfo.OrgCascadeLeft, cascadeStr, TableInfo.OrgCascadeRight);
                            }
                        }
                        // A fixed segment for the user's organization must be exactly the segment
                        // length, or OrgNavigatorMessage13 is thrown. A flagged level is padded
                        // with padString. Any other level gets the distinct values from data at
                        // this offset as ",a,b,", or padding if there are none.
                        string orgCode = GetSegmentValue(tableOrdCode, m_GARRERIAMain.UserInfo.OrganizationID, level);
                        if (orgCode != string.Empty)
                        {
                            if (orgCode.Length == GetSegmentLength(tableOrdCode, level))
                            {
                                result = result + orgCode;
                            }
                            else
                            {
                                throw new GARRERIAException(TableInfo.OrgNavigatorMessage13, m_GARRERIAMain.TableManager.GetTableMessage(tableOrdCode));
                            }
                        }
                        else if (IsSegmentFlagged(tableOrdCode, m_GARRERIAMain.UserInfo.OrganizationID, level))
                        {
                            for (int i = 0; i < GetSegmentLength(tableOrdCode, level); i++)
                            {
                                result = result + padString;
                            }
                        }
                        else
                        {
                            // Values are taken from the table's key column at characters begin to
                            // begin+length. A shorter key in any non-deleted row makes Substring
                            // throw ArgumentOutOfRangeException.
                            string pattern = GetOrgFormatStringByCode(data, m_GARRERIAMain.TableManager.GetKeyColumn(tableOrdCode), begin, GetSegmentLength(tableOrdCode, level));
                            if (pattern != string.Empty)
                            {
                                result = string.Concat(result, ",", pattern, ",");
                            }
                            else
                            {
                                for (int i = 0; i < GetSegmentLength(tableOrdCode, level); i++)
                                {
                                    result = result + padString;
                                }
                            }
                        }
                        // begin is the offset of the next level within stored key values. Without
                        // a prefix it is the running total of lengths, so segments of 2 and 3 give
                        // begin values of 2 and then 5. With a prefix it becomes currentOrgLength
                        // + level − OrgPerLength.
                        currentOrgLength = currentOrgLength + GetSegmentLength(tableOrdCode, level);
                        if (cascadeStr != string.Empty)
                        {
                            begin = currentOrgLength + level - TableInfo.OrgPerLength;
                        }
                        else
                        {
                            begin = currentOrgLength;
                        }
                    }
                    return result;
				}
				throw new GARRERIAException(TableInfo.OrgNavigatorMessage12, m_GARRERIAMain.TableManager.GetTableMessage(tableOrdCode));
			}
			return string.Empty;
		}

		/// <summary>
		/// Collects the distinct substrings of `field` at [begin, begin+length) across the rows and
		/// joins them with commas. Hashtable enumeration order is unspecified, so the list order
		/// need not follow row order. An empty table, or one with only deleted rows, gives "".
		/// </summary>
		private string GetOrgFormatStringByCode(DataTable dt,string field,int begin,int length)
		{
			Hashtable ht = new Hashtable();
			foreach (DataRow dr in dt.Rows)
			{
                // Reading a deleted row's current values throws DeletedRowInaccessibleException,
                // so such rows are skipped.
                if (dr.RowState != DataRowState.Deleted)
				{
						string orgCode = dr[field].ToString().Substring(begin, length);
						if (!ht.ContainsKey(orgCode))
						{
							ht.Add(orgCode, orgCode);
						}
				}
			}

            string result = string.Empty;
            foreach (object obj in ht.Keys)
			{
                result = string.Concat(result, "," , obj.ToString());
			}
            if (!string.IsNullOrEmpty(result))
			{
                // Drops the leading comma. Values "A" and "B" build ",A,B" and return "A,B", in
                // either order.
                return result.Substring(1);
			}
			else
			{
				return result;
			}
			
		}

		/// <summary>
		/// Checks a key value against the current user's organization segments. Its trimmed length
		/// must equal GetIdLength, or OrgNavigatorMessage9 is thrown. A width of 0 or less skips
		/// all checks.
		/// </summary>
		public void Validate( DataTable datatable, string tablename, string value )
		{
            if (m_GARRERIAMain.TableManager.GetIdWidth(tablename) > 0)
			{
				if (m_GARRERIAMain.TableManager.GetIdLength(tablename) == value.Trim().Length)
				{
					string cascadeStr = m_GARRERIAMain.TableManager.GetIdPrefix(tablename);
					int begin = 0;
					int length = 0;
					int orgID = 0;
					for (orgID = 0; orgID <= m_GARRERIAMain.TableManager.GetIdWidth(tablename); orgID += TableInfo.OrgPerLength)
					{
						// A fixed segment that is not flagged must equal the value's slice at this
						// level, or OrgNavigatorMessage11 is thrown. The thrown exception carries
						// the level.
						string orgCode = GetSegmentValue( tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID );
						if( orgCode != string.Empty )
						{
							if( !IsSegmentFlagged( tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID ) )
							{
								// Slices use the untrimmed value, so Substring throws
								// ArgumentOutOfRangeException if begin plus the segment length
								// runs past its end.
								if( orgCode != value.Substring( begin, GetSegmentLength( tablename, orgID ) ) )
								{
									throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
								}
							}
						}
						else if( IsSegmentFlagged( tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID ) )
						{
							// For a flagged level with no fixed value, the slice must have no
							// leading or trailing whitespace. Its trimmed length must equal the
							// segment length, or OrgNavigatorMessage10 is thrown.
							if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
							}
						}
						else if( GetOrgFormatStringByCode( datatable, m_GARRERIAMain.TableManager.GetKeyColumn( tablename ), begin, GetSegmentLength( tablename, orgID ) ) + "," != string.Empty )
						{
							if( string.Concat( ",", value.Substring( begin, GetSegmentLength( tablename, orgID ) ), "," ).IndexOf( orgCode ) < 0 )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
							}
						}
						else if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
						{
							throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
						}
						// The offset advance repeats BuildCompositeValue's arithmetic, so the
						// slices checked here line up with the levels built there.
						length += GetSegmentLength( tablename, orgID );
						if( cascadeStr != string.Empty )
						{
							begin = length + orgID - TableInfo.OrgPerLength;
						}
						else
						{
							begin = length;
						}
					}	
					return;
				}
				else
				{
					throw new GARRERIAException(TableInfo.OrgNavigatorMessage9);
				}
			}	
		}

        /// <summary>
        /// Runs the same per-level checks as Validate. Unlike Validate, a value whose trimmed
        /// length differs from GetIdLength passes silently instead of raising OrgNavigatorMessage9.
        /// </summary>
        public void ValidateDelete(DataTable datatable, string tablename, string value) 
        {
            if (m_GARRERIAMain.TableManager.GetIdWidth(tablename) > 0)
            {
                if (m_GARRERIAMain.TableManager.GetIdLength(tablename) == value.Trim().Length)
                {
                    string cascadeStr = m_GARRERIAMain.TableManager.GetIdPrefix(tablename);
                    int begin = 0;
                    int length = 0;
                    int orgID = 0;
                    for (orgID = 0; orgID <= m_GARRERIAMain.TableManager.GetIdWidth(tablename); orgID += TableInfo.OrgPerLength)
                    {
                        string orgCode = GetSegmentValue(tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID);
                        if (orgCode != string.Empty)
                        {
                            if (!IsSegmentFlagged(tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID))
                            {
                                if (orgCode != value.Substring(begin, GetSegmentLength(tablename, orgID)))
                                {
										throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
                                }
                            }
						}
						else if( IsSegmentFlagged( tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID ) )
						{
							if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
							}
						}
						else if( GetOrgFormatStringByCode( datatable, m_GARRERIAMain.TableManager.GetKeyColumn( tablename ), begin, GetSegmentLength( tablename, orgID ) ) + "," != string.Empty )
						{
							if( string.Concat( ",", value.Substring( begin, GetSegmentLength( tablename, orgID ) ), "," ).IndexOf( orgCode ) < 0 )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
							}
						}
						else if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
						{
							throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
						}
						length += GetSegmentLength( tablename, orgID );
						if( cascadeStr != string.Empty )
						{
							begin = length + orgID - TableInfo.OrgPerLength;
						}
						else
						{
							begin = length;
						}
					}
				}
			}
		}

        /// <summary>
        /// Same checks as the DataTable overload, but candidate values come from this single row
        /// through the DataRow overload of GetOrgFormatStringByCode.
        /// </summary>
        public void ValidateDelete(DataRow row, string tablename, string value) 
        {
            if (m_GARRERIAMain.TableManager.GetIdWidth(tablename) > 0)
            {
                if (m_GARRERIAMain.TableManager.GetIdLength(tablename) == value.Trim().Length)
                {
                    string cascadeStr = m_GARRERIAMain.TableManager.GetIdPrefix(tablename);
                    int begin = 0;
                    int length = 0;
                    int orgID = 0;
                    for (orgID = 0; orgID <= m_GARRERIAMain.TableManager.GetIdWidth(tablename); orgID += TableInfo.OrgPerLength)
                    {
                        string orgCode = GetSegmentValue(tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID);
                        if (orgCode != string.Empty)
                        {
                            if (!IsSegmentFlagged(tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID))
                            {
                                if (orgCode != value.Substring(begin, GetSegmentLength(tablename, orgID)))
                                {
										throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
                                }
                            }
						}
						else if( IsSegmentFlagged( tablename, m_GARRERIAMain.UserInfo.OrganizationID, orgID ) )
						{
							if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
							}
						}
						else if( GetOrgFormatStringByCode( row, m_GARRERIAMain.TableManager.GetKeyColumn( tablename ), begin, GetSegmentLength( tablename, orgID ) ) + "," != string.Empty )
						{
							if( string.Concat( ",", value.Substring( begin, GetSegmentLength( tablename, orgID ) ), "," ).IndexOf( orgCode ) < 0 )
							{
								throw new GARRERIAException( TableInfo.OrgNavigatorMessage11, orgID);
							}
						}
						else if( value.Substring( begin, GetSegmentLength( tablename, orgID ) ).Trim().Length != GetSegmentLength( tablename, orgID ) )
						{
							throw new GARRERIAException( TableInfo.OrgNavigatorMessage10, orgID);
						}
						length += GetSegmentLength( tablename, orgID );
						if( cascadeStr != string.Empty )
						{
							begin = length + orgID - TableInfo.OrgPerLength;
						}
						else
						{
							begin = length;
						}
					}
				}
			}
		}

		/// <summary>
		/// Single-row form: the hashtable holds at most one entry. It returns the row's slice, or
		/// "" when the row is deleted.
		/// </summary>
		private string GetOrgFormatStringByCode( DataRow dr,string field,int begin,int length )
		{
			Hashtable ht = new Hashtable();
			if( dr.RowState != DataRowState.Deleted )
			{
					string orgCode = dr[field].ToString().Substring(begin, length);
					if (!ht.ContainsKey(orgCode))
					{
						ht.Add(orgCode, orgCode);
					}
			}

            string result = string.Empty;
			foreach( object obj in ht.Keys )
			{
                result = string.Concat(result, ",", obj.ToString());
            }
            if (!string.IsNullOrEmpty(result))
			{
                return result.Substring(1);
			}
			else
			{
				return result;
			}
		}
	}
}
