/*
 * Binds the form's tree list and sets up its controls, then keeps expression-driven grid columns
 * in step with expressions stored in the config table of salaryYear. A column counts as an
 * expression column when its name starts with either of two prefixes from the string table; a
 * shared suffix marks a second group of columns. LoadColumnExpressions copies stored expressions
 * into grid columns and into salaryYear. SaveGridExpressions and SaveGridExpression copy edited
 * expressions back into the config rows in memory. UpdateRecord saves the config table; in LAN
 * mode it also removes the suffixed columns around the base save and re-adds them afterwards with
 * their expressions.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DA = Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMUI.PR {
	public partial class FrmPr_Employee_Salary_Year : GARRERIA.Base.Forms.FrmDataEditList {

		/// <summary>
		/// Builds the tree from a table of the data object's DataSet, chosen by name. Each
		/// SetTextColumn flag is true when its IntConstants value is non-zero. BindData runs only
		/// after all three columns are configured.
		/// </summary>
		public override void BindTreeList()
		{
			this.treeList.CreateTreeList(base.DataObject.DataSet.Tables[Resources.StringTable.Get(3119)], Resources.StringTable.Get(3162), Resources.StringTable.Get(59603));
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(3162)), Resources.IntConstants.Get(178900) != 0);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(59603)), Resources.IntConstants.Get(178904) != 0);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(3199)), Resources.IntConstants.Get(178908) != 0);
			this.treeList.BindData();
		}

		/// <summary>
		/// The combo's enabled state and the calculator font size come from constants, so every
		/// call gives the same result.
		/// </summary>
		public override void SetControls()
		{
			this.periodCombo.ComboBox.Enabled = Resources.IntConstants.Get(178912) != 0;
			this.calculator.Calculator.Font = new Font(Resources.StringTable.Get(2050), Resources.IntConstants.FloatResources(178916));
		}

		private void LoadColumnExpressions()
		{
			try {
				string errorMessage = string.Empty;
				string expression = string.Empty;
				DataRow dr = Resources.DataRowHolder.CurrentRow;
				System.Collections.IEnumerator gridColumnEnumerator = this.grid.ViewGrid.Columns.GetEnumerator();

				try {
					while (gridColumnEnumerator.MoveNext()) {

						GridColumn column = Resources.GridColumnCaster.Cast(gridColumnEnumerator.Current);

						// AllowSort is set on every column, including columns the check below
						// skips.
						column.OptionsColumn.AllowSort = (DefaultBoolean)Resources.IntConstants.Get(178920);
						// Together the two tests let a column through only if its name starts with
						// either prefix and does not end with the suffix. A name with the first
						// prefix and the suffix is skipped, for example.
						if (!column.Name.StartsWith(Resources.StringTable.Get(383711)) || column.Name.EndsWith(Resources.StringTable.Get(383718))) {

							if (
							    !column.Name.StartsWith(Resources.StringTable.Get(383723)) ||
							    column.Name.EndsWith(Resources.StringTable.Get(383718))
							) {
								continue;
							}
						}

						// The key is the upper-cased form name, a fixed string and the column
						// name. Find needs one value per primary-key column of the config table
						// and returns null when no row matches.
						object[] keys = Resources.ObjectArrayFactory.Create(Resources.IntConstants.Get(178924));
						keys[Resources.IntConstants.Get(178928)] = base.Name.ToUpper();
						keys[Resources.IntConstants.Get(178932)] = Resources.StringTable.Get(24628);
						keys[Resources.IntConstants.Get(178936)] = column.Name;
						dr = this.salaryYear.mPr_Employee_Salary_Config.DataTable.Rows.Find(keys);
						if (dr != null) {

							if (Resources.StringComparer2.NotEqual(dr[Resources.StringTable.Get(307930)].ToString(), string.Empty)) {
								try {

									expression = dr[Resources.StringTable.Get(307930)].ToString();
									// Nothing is reapplied when the column already has this
									// expression. When salaryYear is locked the stored expression
									// is read but not applied.
									if (Resources.StringComparer2.NotEqual(expression, column.UnboundExpression)) {
										if (!this.salaryYear.Is_lock) {
											column.UnboundExpression = expression;

											this.salaryYear.SetExpression(
											    expression,
											    column.Name
											);
										}
									}

								} catch (System.Exception) {

									// The message is rebuilt from the earlier errorMessage plus
									// this column's name and bad expression, so failures from
									// several columns pile up into one message.
									string[] parts = Resources.StringArrayFactory.CreateStringArray(Resources.IntConstants.Get(178940));
									parts[Resources.IntConstants.Get(178944)] = errorMessage;
									parts[Resources.IntConstants.Get(178948)] = Resources.StringTable.Get(383734);
									parts[Resources.IntConstants.Get(178952)] = column.Name;
									parts[Resources.IntConstants.Get(178956)] = Resources.StringTable.Get(383783);
									parts[Resources.IntConstants.Get(178960)] = dr[Resources.StringTable.Get(307930)].ToString();
									parts[Resources.IntConstants.Get(178964)] = Resources.StringTable.Get(383824);
									errorMessage = Resources.StringConcatenator.Concatenate(parts);
									// The bad expression is cleared only in the in-memory config
									// row. It is persisted only if UpdateData on the config object
									// runs later.
									dr[Resources.StringTable.Get(307930)] = string.Empty;
									dr.EndEdit();
									column.UnboundExpression = Resources.StringTable.Get(33837);
								}
							}
						}
					}
				} finally {
					// The enumerator is disposed only when it implements IDisposable.
					System.IDisposable ruleVarEnumCount5 = Resources.DisposableCaster.TryCast(gridColumnEnumerator);
					if (ruleVarEnumCount5 != null) {
						ruleVarEnumCount5.Dispose();
					}
				}
				// UpdateAllColumn runs only when no column failed. Otherwise the collected errors
				// are shown and nothing is recalculated.
				if (Resources.StringComparer2.NotEqual(errorMessage, string.Empty)) {

					GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(errorMessage);

				} else {
					this.salaryYear.UpdateAllColumn(Resources.IntConstants.Get(178968) != 0);
				}
			} catch (System.Exception e) {

				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(e.Message);
			}
		}

		/// <summary>
		/// When salaryYear is locked, only an info message is shown and nothing is saved.
		/// </summary>
		public override void UpdateRecord()
		{
			if (this.salaryYear.Is_lock) {

				GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(
				    this.GARRERIAMain.ResourceManager.GetLocalizedText(
				        Resources.StringTable.Get(288710),
				        Resources.StringTable.Get(288759)
				    ));
			} else {
				this.waitDialog = new WaitDialogForm(Resources.StringTable.Get(60086), this.GARRERIAMain.ResourceManager.GetLocalizedText(Resources.StringTable.Get(197927), Resources.StringTable.Get(204153)), new Size(Resources.IntConstants.Get(178972), Resources.IntConstants.Get(178976)));

				try {
					// The config table is saved first, before the main table's columns are
					// changed.
					this.salaryYear.mPr_Employee_Salary_Config.UpdateData();

					// Clone copies only the schema, so crosstable keeps the full column list while
					// columns are removed from the real table.
					System.Data.DataTable crosstable = this.salaryYear.DataTable.Clone();

					if (this.GARRERIAMain.DbMain.WorkingMode == DA.WorkingMode.LAN) {

						// The loop runs over the clone's columns, so removing columns from
						// salaryYear.DataTable does not change the collection being enumerated.
						System.Collections.IEnumerator crossColumnEnumerator = crosstable.Columns.GetEnumerator();
						try {
							while (crossColumnEnumerator.MoveNext()) {

								DataColumn crossColumn = Resources.DataColumnCaster.Cast(crossColumnEnumerator.Current);
								// Only suffixed columns with either prefix are removed. These are
								// the columns this method later rebuilds.
								if (
								    crossColumn.ColumnName.StartsWith(Resources.StringTable.Get(383711)) &&
								    crossColumn.ColumnName.EndsWith(Resources.StringTable.Get(383718)) ||
								    crossColumn.ColumnName.StartsWith(Resources.StringTable.Get(383723)) &&
								    crossColumn.ColumnName.EndsWith(Resources.StringTable.Get(383718))
								) {

									this.salaryYear.DataTable.Columns.Remove(crossColumn.ColumnName);
								}
							}
						} finally {
							System.IDisposable ruleVarEnumCount5 = Resources.DisposableCaster.TryCast(crossColumnEnumerator);
							if (ruleVarEnumCount5 != null) {
								ruleVarEnumCount5.Dispose();
							}
						}
					}
					// The finally re-adds the removed columns even if the base save throws. The
					// exception then reaches the outer catch, which closes the wait dialog.
					try {
					base.UpdateRecord();
					} finally {

					if (this.GARRERIAMain.DbMain.WorkingMode == DA.WorkingMode.LAN) {

						DataColumn col = Resources.ColumnHolder.Column;

						DataRow dr = Resources.DataRowHolder.CurrentRow;
						string expression = string.Empty;

						string col_name = string.Empty;

						System.Collections.IEnumerator crossColumnEnumerator = crosstable.Columns.GetEnumerator();

						try {
							while (crossColumnEnumerator.MoveNext()) {

								DataColumn crossColumn = Resources.DataColumnCaster.Cast(crossColumnEnumerator.Current);

								// A column in the clone that is missing from the table is one that
								// was removed above.
								if (!this.salaryYear.DataTable.Columns.Contains(crossColumn.ColumnName)) {

									// col_name trims characters from the column name using
									// IntConstants offsets, and the config row is looked up by
									// that trimmed name.
									col_name = crossColumn.ColumnName.Substring(Resources.IntConstants.Get(178980), crossColumn.ColumnName.Length - Resources.IntConstants.Get(178984));
									col = new DataColumn(crossColumn.ColumnName, crossColumn.DataType);
									// Existing rows get this DefaultValue in the re-added column.
									// Their values from before the removal are not copied back.
									col.DefaultValue = Resources.IntConstants.Get(178988);

									this.salaryYear.DataTable.Columns.Add(col);

									object[] keys = Resources.ObjectArrayFactory.Create(Resources.IntConstants.Get(178992));
									keys[Resources.IntConstants.Get(178996)] = base.Name.ToUpper();
									keys[Resources.IntConstants.Get(179000)] = Resources.StringTable.Get(24628);
									keys[Resources.IntConstants.Get(179004)] = col_name;
									dr = this.salaryYear.mPr_Employee_Salary_Config.DataTable.Rows.Find(keys);
									if (dr != null) {
										if (Resources.StringComparer2.NotEqual(dr[Resources.StringTable.Get(307930)].ToString(), string.Empty)) {

											expression = dr[Resources.StringTable.Get(307930)].ToString();

											this.salaryYear.SetExpression(
											    expression,
											    col_name
											);
										}
									}
								}
							}
						} finally {
							System.IDisposable ruleVarEnumCount5 = Resources.DisposableCaster.TryCast(crossColumnEnumerator);
							if (ruleVarEnumCount5 != null) {
								ruleVarEnumCount5.Dispose();
							}
						}
					}
					}

					// The dialog is closed on both the success path and the error path.
					this.waitDialog.Hide();
					this.waitDialog.Dispose();
				} catch (System.Exception e) {
					this.waitDialog.Hide();
					this.waitDialog.Dispose();

					GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(
					    Resources.StringConcatenator2.Concatenate(e.Message, Resources.StringTable.Get(92772), e.ToString()));
				}
			}
		}

		/// <summary>
		/// Unlike LoadColumnExpressions, the test here uses the upper-cased FieldName, only checks
		/// the prefixes and ignores the suffix. The lookup key uses FieldName rather than Name.
		/// </summary>
		private void SaveGridExpressions()
		{
			DataRow dr = Resources.DataRowHolder.CurrentRow;
			System.Collections.IEnumerator gridColumnEnumerator = this.grid.ViewGrid.Columns.GetEnumerator();
			try {
				while (gridColumnEnumerator.MoveNext()) {

					GridColumn column = Resources.GridColumnCaster.Cast(gridColumnEnumerator.Current);

					if (
					    !column.FieldName.ToUpper().StartsWith(Resources.StringTable.Get(383711)) &&
					    !column.FieldName.ToUpper().StartsWith(Resources.StringTable.Get(383723))
					) {
						continue;
					}

					// An empty expression never clears a stored one.
					if (Resources.StringComparer2.NotEqual(column.UnboundExpression.ToString(), string.Empty)) {

						object[] keys = Resources.ObjectArrayFactory.Create(Resources.IntConstants.Get(179008));
						keys[Resources.IntConstants.Get(179012)] = base.Name.ToUpper();
						keys[Resources.IntConstants.Get(179016)] = Resources.StringTable.Get(24628);
						keys[Resources.IntConstants.Get(179020)] = column.FieldName;
						dr = this.salaryYear.mPr_Employee_Salary_Config.DataTable.Rows.Find(keys);
						if (dr != null) {

							// The comparison ignores case, so an edit that only changes letter
							// case is not written. Nothing here calls UpdateData; UpdateRecord
							// does that for this config object.
							if (Resources.StringComparer2.NotEqual(dr[Resources.StringTable.Get(307930)].ToString().ToUpper(), column.UnboundExpression.ToString().ToUpper())) {

								dr[Resources.StringTable.Get(307930)] = column.UnboundExpression;
								dr.EndEdit();
							}
						}
					}
				}
			} finally {
				System.IDisposable ruleVarEnumCount5 = Resources.DisposableCaster.TryCast(gridColumnEnumerator);
				if (ruleVarEnumCount5 != null) {
					ruleVarEnumCount5.Dispose();
				}
			}
		}

		/// <summary>
		/// Saves one field's expression. Unlike SaveGridExpressions, an empty expression does
		/// overwrite a stored non-empty one. A null fieldName or expression throws on ToUpper.
		/// </summary>
		private void SaveGridExpression(string fieldName, string expression)
		{
			DataRow dr = Resources.DataRowHolder.CurrentRow;
			if (
			    fieldName.ToUpper().StartsWith(Resources.StringTable.Get(383711)) ||
			    fieldName.ToUpper().StartsWith(Resources.StringTable.Get(383723))) {

				object[] keys = Resources.ObjectArrayFactory.Create(Resources.IntConstants.Get(179024));
				keys[Resources.IntConstants.Get(179028)] = base.Name.ToUpper();
				keys[Resources.IntConstants.Get(179032)] = Resources.StringTable.Get(24628);
				// The prefix test uses the upper-cased name, but the key uses fieldName exactly as
				// passed in.
				keys[Resources.IntConstants.Get(179036)] = fieldName;
				dr = this.salaryYear.mPr_Employee_Salary_Config.DataTable.Rows.Find(keys);
				if (dr != null) {

					// Case-only differences are treated as equal, so the stored text keeps its
					// original casing.
					if (Resources.StringComparer2.NotEqual(dr[Resources.StringTable.Get(307930)].ToString().ToUpper(), expression.ToUpper())) {

						dr[Resources.StringTable.Get(307930)] = expression;
						dr.EndEdit();
					}
				}
			}
		}
	}
}
