/*
 * Manages a recruitment request made of one header object and one detail object that share this
 * manager's DataSet. The constructor loads the lookup tables, builds both objects and registers
 * them in ObjectList, header first. Loading, rule checks and tran-id changes are then passed
 * through that list or to the two fields. The ColumnValueChanged overloads read rule rows from a
 * configuration table to copy values into detail fields through a temporary expression column.
 * They then recurse on each field they set, so chained rules cascade.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Request_Recruitment_Manager : ManagerBase
    {
        /// <summary>
        /// Header object, built on the manager's DataSet for the current TranId; it is entry one of
        /// ObjectList, and the detail and rule code checks its row count before acting.
        /// </summary>
        public Hr_Request_Recruitment hr_recruitment; 
        /// <summary>
        /// Detail object on the same DataSet; ColumnValueChanged adds and removes temporary columns
        /// on its DataTable.
        /// </summary>
        public Hr_Request_Recruitment_Detail hr_recruitment_detail; 
        public Hr_Request_Recruitment_Manager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
			// The organization filter flag is on when the looked-up integer is non-zero.
			this.IsOrganizationFilter = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97996) != 0;
			// Runs before the two objects are created, so the lookup tables are already in the
			// shared DataSet when they are built.
			LoadDm();
		
			// Both objects get defaults for the current TranId right after construction, so a new
			// record starts from the settings of that transaction type.
			this.hr_recruitment = new Hr_Request_Recruitment(ftsmain,base.DataSet,this.TranId);
			
			this.hr_recruitment.LoadDefaultValue(this.TranId);
			
			this.hr_recruitment_detail = new Hr_Request_Recruitment_Detail(ftsmain,this.DataSet);
			
			this.hr_recruitment_detail.LoadDefaultValue(this.TranId);
			
			
			// Registration order matters: LoadRecordWithPrkey and CheckBusinessRules walk
			// ObjectList by position, with the header added before the detail.
			base.ObjectList.Add(this.hr_recruitment);
			base.ObjectList.Add(this.hr_recruitment_detail);
			
            // These three field names tell the base class which header columns hold the
            // transaction date, number and id.
            TranDateField = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327215);
			TranNoField = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327234);
			TranIdField = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(295120);
			
            RegisterDefaultValues();
		}
		
		protected override void InsertDefaultConfigs()
        {
            // Each call registers one configuration entry with a boolean default built from a
            // looked-up integer (non-zero means true); all three calls share the same second
            // argument.
            InsertConfigValue(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179382), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179429), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97936) != 0);
            InsertConfigValue(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179444), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179429), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97940) != 0);
            InsertConfigValue(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179469), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(179429), A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97944) != 0);
        }

		/// <summary>
		/// Each block loads one lookup table into the shared DataSet and is guarded by the table's
		/// IndexOf position, which is -1 when the table is absent, so a repeat call does not load a
		/// table twice.
		/// </summary>
		public override void LoadDm()
		{
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13236)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97948))
			{
				DataTable tblTVAN = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13236), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
			}
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97952))
			{
				// Unlike the other tables, this one is loaded by command with an explicit filter
				// condition.
				string filterCondition = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1629094);
				DataTable tblTSCOM = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907), filterCondition);
			}
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622657)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97956))
			{
				DataTable tblPR_Position = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622657), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			}
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1531144)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97960))
			{
				DataTable tblPR_Level = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1531144), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			}
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97964))
			{
				DataTable tblHR_Organization = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			}
			
			if (this.DataSet.Tables.IndexOf(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283)) < A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97968))
			{
				// Adds a Copy of the shared organization table rather than the table itself,
				// because a DataTable can belong to only one DataSet, and the copy keeps edits
				// here from touching the shared instance.
				this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
		}
		
	
		/// <summary>
		/// Reloads every lookup table with no presence check. Two tables take a different route
		/// from LoadDm: one is loaded as a localized table with another second argument instead of
		/// by filtered command, and the organization table is loaded instead of copied.
		/// </summary>
		public override void RefreshDm()
		{
			
			DataTable tblOrganization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(31283), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
			DataTable tblTVAN = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13236), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
			DataTable tblTSCOM = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(105930), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1408766),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13907));
			DataTable tblPR_Position = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1622657), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			DataTable tblPR_Level = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1531144), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5553),A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
			DataTable tblHR_Organization = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(13813), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(37454));
		}

        /// <summary>
        /// Runs only once the header exists. Order: set the new id on the header, reload both
        /// objects' defaults, register defaults (empty here), then reload the configuration values
        /// from the base class.
        /// </summary>
        public override void ChangeTranId()
        {
            if (this.hr_recruitment != null)
            {
                this.hr_recruitment.SetTranId(this.TranId);
                this.hr_recruitment.LoadDefaultValue(TranId);
                this.hr_recruitment_detail.LoadDefaultValue(TranId);
                RegisterDefaultValues();
				base.LoadConfigValue();
            }
        }
        
        
        public override void RegisterDefaultValues()
        {
		}
		
        /// <summary>
        /// Writes a value into a row column by name. The column must already exist on the row's
        /// table, or the indexer throws.
        /// </summary>
        private void vphysicalupd(DataRow row, string fieldName, Object value)
        {
            string NameHR = fieldName.ToUpper();
            row[ fieldName] = value;
        }
		
        public void ColumnValueChanged()
        {
            
        }
        
        public void ColumnValueChanged(DataRow row)
        {
        }
        
        /// <summary>
        /// Applies every rule row whose filter matches fieldName, uppercased and trimmed, to all
        /// detail rows, then recurses on each target field so a change can cascade through
        /// dependent fields. Does nothing while the header has no rows.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (this.hr_recruitment.DataTable.Rows.Count <= 0)
                return;
			else 
			{
                ArrayList safied_list = new ArrayList();
                DataView CheckValue;

                // The filter expression is built by a helper from two fixed fragments with the
                // field name between them. The row-state argument comes from a looked-up integer
                // cast to DataViewRowState.
                CheckValue = new DataView(this.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327013)], A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9( A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327054) , fieldName.ToUpper().Trim(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327087)), string.Empty, (DataViewRowState)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97972));
                foreach (DataRowView dv in CheckValue)
                {
                    // Remembers the target field so it is processed recursively after this loop.
                    safied_list.Add(dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327094)].ToString().Trim());
                    // Builds a temporary expression column from the rule row's formula text with a
                    // fixed substring removed. Adding it to the detail table makes ADO.NET compute
                    // the formula for every row.
                    DataColumn dc = new DataColumn(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327111), Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(196217)), dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327134)].ToString().Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(280362), string.Empty));
                    this.hr_recruitment_detail.DataTable.Columns.Add(dc);

                    foreach (DataRow dr in this.hr_recruitment_detail.DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading their current values throws
                        // DeletedRowInaccessibleException.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            // Copies the value of a fixed source column (with the temporary column
                            // attached) into the rule's target field on this row.
                            vphysicalupd(dr, dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327094)].ToString().Trim(), dr[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327149)]);
                            dr.EndEdit();
                        }
                    }

                    // The temporary column is removed within the same iteration, so the next rule
                    // can add a column with the same name.
                    this.hr_recruitment_detail.DataTable.Columns.Remove(dc);
                }           

                // Recursion runs after all matching rules are applied, so each dependent field
                // sees the values set at this level.
                foreach (object o in safied_list )
                {
                    ColumnValueChanged(o.ToString());
                }
            }
			
                        
        }
        
        /// <summary>
        /// Single-row version of the rule cascade: only the given row is updated, and fieldName is
        /// trimmed but not uppercased before filtering. It also returns early while the header
        /// table is empty.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {            
            if (this.hr_recruitment.DataTable.Rows.Count <= 0)
                return;
			else
			{
                ArrayList safied_list = new ArrayList();

                DataView CheckValue = new DataView(
                    this.DataSet.Tables[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327013)],
                    A.c4a1f921514c1d803f1956fd34aa4f501.c324b81e19024e7536cd92dffc5038cd9(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327054), fieldName.ToString().Trim(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327087)),
                    string.Empty,
                    (DataViewRowState)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97980)
                );

                foreach (DataRowView dv in CheckValue)
                {
                    // A rule is applied when either of two helper checks fails. The first tests a
                    // rule-row column against a fixed value; the second compares a converted value
                    // from the edited row against decimal.Zero.
                    if (!A.c8f971c689d0907a7bb89af14c2f3b6dc.c324b81e19024e7536cd92dffc5038cd9(dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327172)].ToString(), A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(159378))
                        || !A.c0e9eecd81dfc1bf82ac23e3c987699dd.c324b81e19024e7536cd92dffc5038cd9(A.c9fdb4d34b13fd1cdf6a6107c09d254dc.cdbb08bbf4e289abe5ec004ae860b3480(row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(158085)]),decimal.Zero))
                    {
                        safied_list.Add(dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327094)].ToString().Trim());
                        // The formula comes from a different rule-row column than in the all-rows
                        // overload; the temporary column is added, used for one row, and removed
                        // before the next rule.
                        DataColumn dc = new DataColumn(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327111), Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(196217)), dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327189)].ToString().Replace(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(280362), string.Empty));
                        this.hr_recruitment_detail.DataTable.Columns.Add(dc);
                        vphysicalupd(row, dv[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327094)].ToString().Trim(), row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(327149)]);
                        // Ends the edit so the row's proposed values become current before the
                        // column is dropped and the recursion reads the row.
                        row.EndEdit();
                        this.hr_recruitment_detail.DataTable.Columns.Remove(dc);
                    }
                }

                foreach (object o in safied_list)
                {
                    // Recurses for each target field on the same row, so chained rules settle on
                    // this row only.
                    ColumnValueChanged(row, o.ToString());
                }           
            }
        }
		
		

        /// <summary>
        /// Only the detail object removes empty rows; the header is left as is.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            this.hr_recruitment_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Checks rules object by object in ObjectList order, header before detail.
        /// </summary>
        public override void CheckBusinessRules()
        {
			foreach (ObjectBase objectbase in this.ObjectList)
			{
				objectbase.CheckBusinessRules();    
			} 
        }

        public override void LoadRecordWithPrkey(object key)
        {           
            // Existing data is cleared only when both objects already hold a DataTable.
            if (this.hr_recruitment.DataTable != null)
            {
                if (this.hr_recruitment_detail.DataTable != null)
                {
                    this.ClearData();
                }
            }
            // The entry at the looked-up index loads by primary key; the loop then loads entries
            // from the looked-up start index, at the looked-up step, by the same key used as a
            // foreign key.
            this.ObjectList[A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97984)].LoadDataByID(key);               
			
			for (int j = A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97988); j < this.ObjectList.Count; j += A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(97992))
			{
				this.ObjectList[j].LoadDataByFrkey(key);
			}
        }

        public override void AddNewData() 
        {  		
			base.AddNewData();  
			// Ends the header edit after the base class adds the new data, so the new header row's
			// values are committed to the row.
			this.hr_recruitment.EndEdit();              
        }
        
		public override void UpdateData() 
        {
			base.UpdateData(); 
        }
        
    }
}
