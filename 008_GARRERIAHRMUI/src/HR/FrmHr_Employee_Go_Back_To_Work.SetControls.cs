/*
 * Binds the form's fields to datasets held by a shared business object and its Hr_Position,
 * Hr_Contract and Salary_Base parts, then sets decimal places, layout visibility and enabled
 * states, with every name and setting drawn from the string and integer lookups. Visibility is
 * first given a default for each layout item. A loop over one Salary_Base table may then override
 * those defaults row by row, and two of its keys also set the isLayoutLoaded and isDataBinding
 * flags. When both flags are true after the loop, two more Salary_Base tables are loaded and two
 * extra fields are bound to them. Enabled states are set last.
 */
using System.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Go_Back_To_Work : FrmBase2
		{
			/// <summary>
			/// Runs through in one pass with no early return, so every field bound here gets its
			/// Set call each time the method runs.
			/// </summary>
			public override void SetControls()
			{
				// Each Set call passes GARRERIAMain, a dataset, names taken from the string
				// lookups and modes cast from integer lookups. An integer lookup compared with !=
				// 0 becomes the bool argument, so a stored 0 means false and any other value means
				// true.
				comboField1.Set(GARRERIAMain, Lookups.StringLookup.Get(3486), businessObject.Hr_Position.DataSet, Lookups.StringLookup.Get(3463), Lookups.StringLookup.Get(3509), (ComboComType)Lookups.IntLookup.Get(550372), Lookups.IntLookup.Get(550376) != 0, (GARRERIAComboComMode)Lookups.IntLookup.Get(550380));
				nameIdField1.Set(GARRERIAMain, businessObject.DataSet, Lookups.StringLookup.Get(3119), (ListType)Lookups.IntLookup.Get(550384), Lookups.IntLookup.Get(550388) != 0);
				comboField8.Set(GARRERIAMain, Lookups.StringLookup.Get(3571), businessObject.DataSet, Lookups.StringLookup.Get(3536), Lookups.StringLookup.Get(3606), (ComboComType)Lookups.IntLookup.Get(550392), Lookups.IntLookup.Get(550396) != 0, (GARRERIAComboComMode)Lookups.IntLookup.Get(550400));
				comboField4.Set(GARRERIAMain, Lookups.StringLookup.Get(80952), businessObject.Hr_Position.DataSet, Lookups.StringLookup.Get(196803), Lookups.StringLookup.Get(199022), (ComboComType)Lookups.IntLookup.Get(550404), Lookups.IntLookup.Get(550408) != 0);
				comboField3.Set(GARRERIAMain, Lookups.StringLookup.Get(25941), businessObject.Hr_Position.DataSet, Lookups.StringLookup.Get(25922), Lookups.StringLookup.Get(25966), (ComboComType)Lookups.IntLookup.Get(550412), Lookups.IntLookup.Get(550416) != 0);
				nameIdField2.Set(GARRERIAMain, businessObject.Hr_Position.DataSet, Lookups.StringLookup.Get(8084), (ListType)Lookups.IntLookup.Get(550420), Lookups.IntLookup.Get(550424) != 0);
				// The MRU field gets a single table picked by name rather than a whole dataset.
				// The DataTableCollection indexer returns null when no table has that name, so
				// this field receives null if Hr_Position has not loaded that table.
				mruEmployeeField.Set(GARRERIAMain, businessObject.Hr_Position.DataSet.Tables[Lookups.StringLookup.Get(1485602)], Lookups.StringLookup.Get(196936));
				comboField5.Set(GARRERIAMain, Lookups.StringLookup.Get(26022), businessObject.Hr_Contract.DataSet, Lookups.StringLookup.Get(25989), Lookups.StringLookup.Get(26055), (ComboComType)Lookups.IntLookup.Get(550428), Lookups.IntLookup.Get(550432) != 0);
				// Unlike the other combos, this one is filled from the list that
				// HR_Type.GetComBoList builds, not from a business-object dataset.
				comboField9.Set(GARRERIA.ShareBusiness.HR.HR_Type.GetComBoList(GARRERIAMain));

				numericEditor.SetDecimalPlace(Lookups.IntLookup.Get(550436));
				// Sets a default for each layout item. The row loop below may overwrite
				// layoutItem62 through layoutItem45, so these defaults must come first or the
				// loop's settings would be lost. layoutItem38 and layoutItem65 change again only
				// in the block guarded by both flags.
				layoutItem62.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550440);
				layoutItem61.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550444);
				layoutItem60.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550448);
				layoutItem59.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550452);
				layoutItem58.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550456);
				layoutItem57.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550460);
				layoutItem56.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550464);
				layoutItem55.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550468);
				layoutItem54.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550472);
				layoutItem53.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550476);
				layoutItem52.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550480);
				layoutItem51.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550484);
				layoutItem50.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550488);
				layoutItem49.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550492);
				layoutItem48.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550496);
				layoutItem47.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550500);
				layoutItem46.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550504);
				layoutItem45.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550508);
				layoutItem38.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550512);
				layoutItem65.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550516);

				// The indexer yields null for a table that is not loaded, so LoadOtherDm is asked
				// to load it on demand. If the table is still missing afterwards, the foreach
				// below throws a NullReferenceException.
				if (businessObject.Salary_Base.DataSet.Tables[Lookups.StringLookup.Get(151595)] == null)
				{
					businessObject.Salary_Base.LoadOtherDm(Lookups.StringLookup.Get(151595));
				}
				foreach (DataRow dr in businessObject.Salary_Base.DataSet.Tables[Lookups.StringLookup.Get(151595)].Rows)
				{
					// Uppercasing makes the comparisons below match whatever case the stored value
					// uses. Reading a column the table lacks throws an ArgumentException.
					var key = dr[Lookups.StringLookup.Get(396344)].ToString().ToUpper();
					// Only keys of one fixed length go on to the switch; any other key is skipped.
					if (key.Length == Lookups.IntLookup.Get(550520))
					{
						// The case number is the character code at a fixed index minus a base
						// value from the lookups. For example, if that character's code is the
						// base plus 2, case 2 runs and tests its two keys, which can reveal
						// layoutItem60 or layoutItem51. Results outside 0 to 8 match no case, so
						// the row changes nothing.
						switch (key[Lookups.IntLookup.Get(550524)] - Lookups.IntLookup.Get(550528))
						{
							case 0:
								{
									// In every case the first key sets one item from layoutItem62
									// down to layoutItem54, and the second key sets one from
									// layoutItem53 down to layoutItem45. A key that fits neither
									// leaves the defaults as they are. Repeated rows with the same
									// key only set the same value again.
									if (key == Lookups.StringLookup.Get(376822))
									{
										layoutItem62.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550532);
									}
									else if (key == Lookups.StringLookup.Get(383545))
									{
										layoutItem53.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550568);
									}
									break;
								}
							case 1:
								{
									if (key == Lookups.StringLookup.Get(383473))
									{
										layoutItem61.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550536);
									}
									else if (key == Lookups.StringLookup.Get(383554))
									{
										layoutItem52.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550572);
									}
									break;
								}
							case 2:
								{
									if (key == Lookups.StringLookup.Get(383482))
									{
										layoutItem60.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550540);
									}
									else if (key == Lookups.StringLookup.Get(383563))
									{
										layoutItem51.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550576);
									}
									break;
								}
							case 3:
								{
									if (key == Lookups.StringLookup.Get(383491))
									{
										layoutItem59.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550544);
									}
									else if (key == Lookups.StringLookup.Get(383572))
									{
										layoutItem50.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550580);
									}
									break;
								}
							case 4:
								{
									if (key == Lookups.StringLookup.Get(383500))
									{
										layoutItem58.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550548);
									}
									else if (key == Lookups.StringLookup.Get(383581))
									{
										layoutItem49.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550584);
									}
									break;
								}
							case 5:
								{
									if (key == Lookups.StringLookup.Get(383509))
									{
										layoutItem57.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550552);
									}
									else if (key == Lookups.StringLookup.Get(383590))
									{
										layoutItem48.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550588);
									}
									break;
								}
							case 6:
								{
									if (key == Lookups.StringLookup.Get(383518))
									{
										layoutItem56.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550556);
									}
									else if (key == Lookups.StringLookup.Get(383599))
									{
										layoutItem47.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550592);
									}
									break;
								}
							case 7:
								{
									if (key == Lookups.StringLookup.Get(383527))
									{
										layoutItem55.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550560);
									}
									else if (key == Lookups.StringLookup.Get(383608))
									{
										// Besides setting layoutItem46, this key sets
										// isLayoutLoaded, the first of the two flags tested after
										// the loop.
										isLayoutLoaded = Lookups.IntLookup.Get(550596) != 0;
										layoutItem46.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550600);
									}
									break;
								}
							case 8:
								{
									if (key == Lookups.StringLookup.Get(383536))
									{
										layoutItem54.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550564);
									}
									else if (key == Lookups.StringLookup.Get(383617))
									{
										// This key sets isDataBinding, the second flag, so the
										// guarded block below depends on both case 7 and case 8
										// keys being present.
										isDataBinding = Lookups.IntLookup.Get(550604) != 0;
										layoutItem45.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550608);
									}
									break;
								}
						}
					}
				}
				// Bound after the loop, so it sees the Salary_Base table the loop may have loaded.
				// It uses the same lookup names as comboField4 but a different dataset.
				comboField7.Set(GARRERIAMain, Lookups.StringLookup.Get(80952), businessObject.Salary_Base.DataSet, Lookups.StringLookup.Get(196803), Lookups.StringLookup.Get(199022), (ComboComType)Lookups.IntLookup.Get(550612), Lookups.IntLookup.Get(550616) != 0);
				// Both flags are set in the loop by two different keys, so the extra fields appear
				// only when both keys occur in the table.
				if (isLayoutLoaded && isDataBinding)
				{
					layoutItem38.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550620);
					layoutItem65.Visibility = (DevExpress.XtraLayout.Utils.LayoutVisibility)Lookups.IntLookup.Get(550624);
					// These two loads must run before the bindings below, which name the same
					// tables. comboField6 reads the Salary_Base dataset, while nameIdField3 binds
					// to businessObject.DataSet using the table name loaded second.
					businessObject.Salary_Base.LoadOtherDm(Lookups.StringLookup.Get(145889));
					businessObject.Salary_Base.LoadOtherDm(Lookups.StringLookup.Get(396377));
					comboField6.Set(GARRERIAMain, Lookups.StringLookup.Get(145889), businessObject.Salary_Base.DataSet, Lookups.StringLookup.Get(396424), Lookups.StringLookup.Get(396455), (ComboComType)Lookups.IntLookup.Get(550628), Lookups.IntLookup.Get(550632) != 0);
					nameIdField3.Set(GARRERIAMain, businessObject.DataSet, Lookups.StringLookup.Get(396377), (ListType)Lookups.IntLookup.Get(550636), Lookups.IntLookup.Get(550640) != 0);
				}
				// Enabled states come last and follow the same rule: a lookup value of 0 disables
				// the control.
				dateField5.Enabled = Lookups.IntLookup.Get(550644) != 0;
				dateField6.Enabled = Lookups.IntLookup.Get(550648) != 0;
				comboField2.Enabled = Lookups.IntLookup.Get(550652) != 0;
			}
		}
}
