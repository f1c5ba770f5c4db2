/*
 * Marks DataTable rows deleted, either all of them or those whose master_key equals a key,
 * skipping rows already Deleted or Detached.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace GARRERIA.Tools {
	#region ObjectBaseBase
	[Serializable]
	public class ObjectBaseBase {
		public ObjectBaseBase() {
		}

		/// <summary>
		/// A pos at or past the row count returns false.
		/// </summary>
		public bool IsValidRowBase(DataTable datatable, int pos) {
			if(pos < datatable.Rows.Count && datatable.Rows[pos].RowState != DataRowState.Deleted && datatable.Rows[pos].RowState != DataRowState.Detached)
				return true;
			return false;
		}

		public bool IsValidRow(DataRow row) {
			if(row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
				return true;
			return false;
		}

		protected void DeleteAllBase(DataTable datatable) {
			// Rows are collected first because deleting an Added row removes it and would shift
			// the indexes being walked.
			List<DataRow> tmp = new List<DataRow>();
			for(int i = 0; i < datatable.Rows.Count; ++i) {
				if(IsValidRowBase(datatable, i)) {
					tmp.Add(datatable.Rows[i]);
				}
			}
			foreach(var item in tmp)
				item.Delete();
		}

		protected void DeleteAllBase(DataTable datatable, object fr_key) {
			for(int i = 0; i < datatable.Rows.Count; ++i) {
				if(IsValidRowBase(datatable, i)) {
					// Matches only master_key values boxed as Int64 or Int32.
					if(((datatable.Rows[i]["master_key"].GetType() == Type.GetType("System.Int64")) && ((Int64)(datatable.Rows[i]["master_key"]) == (Int64)fr_key)) ||
						((datatable.Rows[i]["master_key"].GetType() == Type.GetType("System.Int32")) && ((Int32)(datatable.Rows[i]["master_key"]) == (Int32)fr_key))) {
						datatable.Rows[i].Delete();
						// Restarts the scan from row zero after each deletion, for the same index
						// shift.
						DeleteAllBase(datatable, fr_key);
						return;
					}
				}
			}
		}
	}

	#endregion
}
