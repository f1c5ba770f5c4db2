/*
 * Keeps per-grid column settings in an in-memory Hashtable, keyed by grid name, setting name and
 * link joined with a separator, and fills it one whole grid at a time from the main database or
 * from AppContext.SysCacheVista. Every Resolve method follows the same path. It tries the cache,
 * reloads the grid through LoadCache and tries again. If the key is still missing, it may insert a
 * database row and then caches a default entry so the miss is not repeated. LoadColumnInfo packs a
 * cached entry and its localized caption into a GARRERIAGridColumnInfo, while SaveColumnSettings
 * and StoreColumnSettings write changes to the database and patch the cached entry in place. Paths
 * that dereference AppContext need it set first, through the internal constructor or the
 * GARRERIAMain setter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Controls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base;
using App.Input;


namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Each instance owns its own cache, so two managers over the same database hold separate
	/// copies and see each other's saves only after the grid is reloaded by LoadCache.
	/// </summary>
	public class GridManager
	{
		/// <summary>
		/// Source of the main database, the SysCacheVista reader, user info and the resource
		/// manager. It stays null under the public constructor until the GARRERIAMain setter
		/// assigns it.
		/// </summary>
		GARRERIAMainBase AppContext;
		/// <summary>
		/// Database that LoadCache uses only when AppContext is null; the internal constructor
		/// leaves it unset.
		/// </summary>
		Microsoft.Practices.EnterpriseLibrary.Data.Database DB;
		/// <summary>
		/// Maps the composite key to an object array of column values. LoadCache stores ten
		/// converted values per row (two ints, six bools and two strings), and the Resolve and
		/// LoadColumnInfo methods read slots from it by IntConstants index.
		/// </summary>
		Hashtable DataHash;
		/// <summary>
		/// Binds the manager to the application context and warms the cache at once. The grid name
		/// for that first load comes from the packed string table.
		/// </summary>
		internal GridManager(GARRERIAMainBase GARRERIAMain)
		{
			this.AppContext = GARRERIAMain;
			// The Hashtable must exist before LoadCache runs, because LoadCache adds to it
			// straight away; AppContext is assigned first so LoadCache picks AppContext.DbMain
			// instead of the null DB field.
			DataHash = new Hashtable();
			LoadCache(PackedStringTable.ReadPackedString(6856));
		}
		/// <summary>
		/// Builds a manager over a bare database with no context. LoadCache then reads this
		/// database when its mode check passes and loads nothing otherwise, since the SysCacheVista
		/// reader belongs to AppContext.
		/// </summary>
		public GridManager(Microsoft.Practices.EnterpriseLibrary.Data.Database database)
		{
			// With AppContext null, the save methods and the resource lookups throw until
			// GARRERIAMain is set. The Resolve miss paths reach AppContext inside a try and fall
			// back to their default return.
			DB = database;
			DataHash = new Hashtable();
			LoadCache(PackedStringTable.ReadPackedString(6856));
		}

		/// <summary>
		/// Write-only setter that attaches a context after construction. Once it is set, later
		/// LoadCache calls prefer AppContext.DbMain over DB; setting it does not reload anything by
		/// itself.
		/// </summary>
		public GARRERIAMainBase GARRERIAMain
		{
			set{this.AppContext = value;}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
		/// O'Brien becomes O''Brien. Null passes through as null. Every grid, setting, link and
		/// text value this class splices into SQL text goes through here.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns an int setting for one grid, setting and link. It checks the cache, then reloads
		/// the whole grid and checks again, then takes the miss path. The miss path may insert a
		/// row and caches a default entry. When the key was not found, the result is the
		/// IntConstants value returned at the end.
		/// </summary>
		internal int ResolveIntWithDefault(string gridName, string settingName, string linkMsg, int defaultValue)
		{
			// The key is gridName, a separator from the packed string table, settingName, the same
			// separator and linkMsg, joined end to end. LoadCache builds keys from database rows
			// the same way, so both sides must keep this layout to match. For grid Orders, setting
			// Qty and link L1 the key is Orders, separator, Qty, separator, L1.
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4172));
			keyParts[IntConstants.GetIndex(4176)] = gridName;
			keyParts[IntConstants.GetIndex(4180)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4184)] = settingName;
			keyParts[IntConstants.GetIndex(4188)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4192)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			// A Hashtable indexer returns null for a missing key, and the null check below treats
			// a null entry as a cache miss.
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return IntConverter.ToInt32(entry[IntConstants.GetIndex(4196)]);
			}
			// A miss reloads every row of this grid, not just this key. Keys already cached for
			// the grid are replaced with fresh database values. This call sits outside the try, so
			// a LoadCache exception reaches the caller.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return IntConverter.ToInt32(entry[IntConstants.GetIndex(4200)]);
			}
			// Everything after the second miss runs in a try with an empty catch. A failure in the
			// mode check, the insert or the cache add still ends at the constant return below.
			try
			{
				// The insert is attempted only when the main database's working mode equals the
				// IntConstants value or IsDev is set; in any other mode only the in-memory default
				// is cached.
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(4204) || AppContext.DbMain.IsDev)
				{
					// The INSERT text joins packed fragments, a parameter token from
					// AppContext.InsertParameterToken for the new id, and the quoted grid, setting
					// and link values.
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(4208));
					sqlParts[IntConstants.GetIndex(4212)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(4216)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(4220)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(4224)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(4228)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4232)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(4236)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4240)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(4244)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						// The id comes from ParameterValues.CalculateNextId and is bound as a
						// parameter of the DbType given by IntConstants, not spliced into the SQL.
						// The inner catch means a failed id lookup or insert still lets the
						// default entry be cached.
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(4248), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				// Caching a default entry makes the next call for this key return from the first
				// lookup, with no further reload or insert. The entry holds ten values:
				// IntConstants numbers, IntConstants values compared with zero to make bools, and
				// two empty strings.
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(4252));
				newEntry[IntConstants.GetIndex(4256)] = IntConstants.GetIndex(4260);
				newEntry[IntConstants.GetIndex(4264)] = IntConstants.GetIndex(4268) != 0;
				newEntry[IntConstants.GetIndex(4272)] = IntConstants.GetIndex(4276) != 0;
				newEntry[IntConstants.GetIndex(4280)] = IntConstants.GetIndex(4284);
				newEntry[IntConstants.GetIndex(4288)] = IntConstants.GetIndex(4292) != 0;
				newEntry[IntConstants.GetIndex(4296)] = IntConstants.GetIndex(4300) != 0;
				newEntry[IntConstants.GetIndex(4304)] = IntConstants.GetIndex(4308) != 0;
				newEntry[IntConstants.GetIndex(4312)] = IntConstants.GetIndex(4316) != 0;
				newEntry[IntConstants.GetIndex(4320)] = string.Empty;
				newEntry[IntConstants.GetIndex(4324)] = string.Empty;
				// Hashtable.Add throws if the key is already present; the outer catch absorbs that
				// and the method still returns the constant.
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Reached on every path where the key was not found in the cache, whether or not the
			// insert and the cache add succeeded.
			return IntConstants.GetIndex(4328);
		}

		/// <summary>
		/// Same key layout and the same cache, reload and insert sequence as ResolveIntWithDefault.
		/// It returns an int converted with IntConverter from one entry slot, or the final
		/// IntConstants value when no entry was found.
		/// </summary>
		internal int ResolveInt(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4332));
			keyParts[IntConstants.GetIndex(4336)] = gridName;
			keyParts[IntConstants.GetIndex(4340)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4344)] = settingName;
			keyParts[IntConstants.GetIndex(4348)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4352)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			// The first lookup needs no database access, so a key that is already cached never
			// touches AppContext.
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return IntConverter.ToInt32(entry[IntConstants.GetIndex(4356)]);
			}
			// Reloading the grid also refreshes every other cached key of the same grid, not only
			// the requested one.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return IntConverter.ToInt32(entry[IntConstants.GetIndex(4360)]);
			}
			try
			{
				// Outside the matching working mode and dev flag, the miss path skips the database
				// and only caches the default entry.
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(4364) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(4368));
					sqlParts[IntConstants.GetIndex(4372)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(4376)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(4380)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(4384)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(4388)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4392)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(4396)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4400)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(4404)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(4408), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				// The default entry's values come from IntConstants, so a later hit on this key
				// returns whatever that cached slot holds, not necessarily the constant returned
				// below.
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(4412));
				newEntry[IntConstants.GetIndex(4416)] = IntConstants.GetIndex(4420);
				newEntry[IntConstants.GetIndex(4424)] = IntConstants.GetIndex(4428) != 0;
				newEntry[IntConstants.GetIndex(4432)] = IntConstants.GetIndex(4436) != 0;
				newEntry[IntConstants.GetIndex(4440)] = IntConstants.GetIndex(4444);
				newEntry[IntConstants.GetIndex(4448)] = IntConstants.GetIndex(4452) != 0;
				newEntry[IntConstants.GetIndex(4456)] = IntConstants.GetIndex(4460) != 0;
				newEntry[IntConstants.GetIndex(4464)] = IntConstants.GetIndex(4468) != 0;
				newEntry[IntConstants.GetIndex(4472)] = IntConstants.GetIndex(4476) != 0;
				newEntry[IntConstants.GetIndex(4480)] = string.Empty;
				newEntry[IntConstants.GetIndex(4484)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback value for a key that could not be found even after a reload.
			return IntConstants.GetIndex(4488);
		}

		/// <summary>
		/// Same three-stage lookup, returning a bool through Convert.ToBoolean. Bool slots stored
		/// by LoadCache convert directly, while an int slot would give true for any nonzero value.
		/// </summary>
		internal bool ResolveBool(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4492));
			keyParts[IntConstants.GetIndex(4496)] = gridName;
			keyParts[IntConstants.GetIndex(4500)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4504)] = settingName;
			keyParts[IntConstants.GetIndex(4508)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4512)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				// Read from the slot chosen by the IntConstants index; the slot read after a
				// reload is picked by a separate index call.
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4516)]);
			}
			// The reload goes through LoadCache, which itself decides between the main database
			// and SysCacheVista by working mode.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4520)]);
			}
			try
			{
				// The insert condition is the same as in the int resolvers, so all Resolve methods
				// add rows under the same modes.
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(4524) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(4528));
					sqlParts[IntConstants.GetIndex(4532)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(4536)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(4540)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(4544)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(4548)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4552)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(4556)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4560)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(4564)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(4568), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(4572));
				newEntry[IntConstants.GetIndex(4576)] = IntConstants.GetIndex(4580);
				newEntry[IntConstants.GetIndex(4584)] = IntConstants.GetIndex(4588) != 0;
				newEntry[IntConstants.GetIndex(4592)] = IntConstants.GetIndex(4596) != 0;
				newEntry[IntConstants.GetIndex(4600)] = IntConstants.GetIndex(4604);
				newEntry[IntConstants.GetIndex(4608)] = IntConstants.GetIndex(4612) != 0;
				newEntry[IntConstants.GetIndex(4616)] = IntConstants.GetIndex(4620) != 0;
				newEntry[IntConstants.GetIndex(4624)] = IntConstants.GetIndex(4628) != 0;
				newEntry[IntConstants.GetIndex(4632)] = IntConstants.GetIndex(4636) != 0;
				newEntry[IntConstants.GetIndex(4640)] = string.Empty;
				newEntry[IntConstants.GetIndex(4644)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// On a miss the result is an IntConstants value compared with zero, so any nonzero
			// value means true.
			return IntConstants.GetIndex(4648) != 0;
		}

		/// <summary>
		/// Same body as ResolveBool apart from the IntConstants arguments, which can pick a
		/// different slot and a different fallback. The name alone does not show which setting it
		/// reads.
		/// </summary>
		internal bool ResolveBoolOrDefault(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4652));
			keyParts[IntConstants.GetIndex(4656)] = gridName;
			keyParts[IntConstants.GetIndex(4660)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4664)] = settingName;
			keyParts[IntConstants.GetIndex(4668)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4672)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				// Convert.ToBoolean on the cached object; for entries from LoadCache this slot
				// holds whatever that index points at in the int, bool and string sequence.
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4676)]);
			}
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4680)]);
			}
			try
			{
				// On a miss, the row insert and the default entry run exactly as in the other
				// Resolve methods.
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(4684) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(4688));
					sqlParts[IntConstants.GetIndex(4692)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(4696)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(4700)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(4704)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(4708)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4712)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(4716)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4720)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(4724)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(4728), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(4732));
				newEntry[IntConstants.GetIndex(4736)] = IntConstants.GetIndex(4740);
				newEntry[IntConstants.GetIndex(4744)] = IntConstants.GetIndex(4748) != 0;
				newEntry[IntConstants.GetIndex(4752)] = IntConstants.GetIndex(4756) != 0;
				newEntry[IntConstants.GetIndex(4760)] = IntConstants.GetIndex(4764);
				newEntry[IntConstants.GetIndex(4768)] = IntConstants.GetIndex(4772) != 0;
				newEntry[IntConstants.GetIndex(4776)] = IntConstants.GetIndex(4780) != 0;
				newEntry[IntConstants.GetIndex(4784)] = IntConstants.GetIndex(4788) != 0;
				newEntry[IntConstants.GetIndex(4792)] = IntConstants.GetIndex(4796) != 0;
				newEntry[IntConstants.GetIndex(4800)] = string.Empty;
				newEntry[IntConstants.GetIndex(4804)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback bool for a key still missing after the reload.
			return IntConstants.GetIndex(4808) != 0;
		}

		/// <summary>
		/// Another bool resolver sharing the cache, reload and insert sequence; only the
		/// IntConstants indices differ from ResolveBool.
		/// </summary>
		internal bool ResolveBoolValue(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4812));
			keyParts[IntConstants.GetIndex(4816)] = gridName;
			keyParts[IntConstants.GetIndex(4820)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4824)] = settingName;
			keyParts[IntConstants.GetIndex(4828)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4832)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4836)]);
			}
			// Reloading here can replace a default entry cached earlier by any Resolve method, if
			// the database now has a row for that key.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4840)]);
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(4844) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(4848));
					sqlParts[IntConstants.GetIndex(4852)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(4856)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(4860)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(4864)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(4868)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4872)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(4876)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(4880)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(4884)] = PackedStringTable.ReadPackedString(5385);
					// The decimal id is declared outside the inner try and used only inside it, so
					// a failed CalculateNextId skips the insert entirely.
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(4888), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(4892));
				newEntry[IntConstants.GetIndex(4896)] = IntConstants.GetIndex(4900);
				newEntry[IntConstants.GetIndex(4904)] = IntConstants.GetIndex(4908) != 0;
				newEntry[IntConstants.GetIndex(4912)] = IntConstants.GetIndex(4916) != 0;
				newEntry[IntConstants.GetIndex(4920)] = IntConstants.GetIndex(4924);
				newEntry[IntConstants.GetIndex(4928)] = IntConstants.GetIndex(4932) != 0;
				newEntry[IntConstants.GetIndex(4936)] = IntConstants.GetIndex(4940) != 0;
				newEntry[IntConstants.GetIndex(4944)] = IntConstants.GetIndex(4948) != 0;
				newEntry[IntConstants.GetIndex(4952)] = IntConstants.GetIndex(4956) != 0;
				newEntry[IntConstants.GetIndex(4960)] = string.Empty;
				newEntry[IntConstants.GetIndex(4964)] = string.Empty;
				// A second miss for the same key is impossible after this succeeds, because the
				// key now exists in DataHash.
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback bool when the key is absent after the reload.
			return IntConstants.GetIndex(4968) != 0;
		}

		/// <summary>
		/// Bool resolver with the same structure as ResolveBool; the slot it reads and its fallback
		/// come from its own IntConstants indices.
		/// </summary>
		internal bool ResolveBoolSetting(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(4972));
			keyParts[IntConstants.GetIndex(4976)] = gridName;
			keyParts[IntConstants.GetIndex(4980)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4984)] = settingName;
			keyParts[IntConstants.GetIndex(4988)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(4992)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(4996)]);
			}
			// Any exception from the reload propagates, unlike failures on the miss path below.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(5000)]);
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5004) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5008));
					sqlParts[IntConstants.GetIndex(5012)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(5016)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(5020)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(5024)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(5028)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5032)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(5036)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5040)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(5044)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						// Each miss on a key that no reload supplies may add another database row
						// and consume another id from CalculateNextId.
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5048), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5052));
				newEntry[IntConstants.GetIndex(5056)] = IntConstants.GetIndex(5060);
				newEntry[IntConstants.GetIndex(5064)] = IntConstants.GetIndex(5068) != 0;
				newEntry[IntConstants.GetIndex(5072)] = IntConstants.GetIndex(5076) != 0;
				newEntry[IntConstants.GetIndex(5080)] = IntConstants.GetIndex(5084);
				newEntry[IntConstants.GetIndex(5088)] = IntConstants.GetIndex(5092) != 0;
				newEntry[IntConstants.GetIndex(5096)] = IntConstants.GetIndex(5100) != 0;
				newEntry[IntConstants.GetIndex(5104)] = IntConstants.GetIndex(5108) != 0;
				newEntry[IntConstants.GetIndex(5112)] = IntConstants.GetIndex(5116) != 0;
				newEntry[IntConstants.GetIndex(5120)] = string.Empty;
				newEntry[IntConstants.GetIndex(5124)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback bool for a missing key.
			return IntConstants.GetIndex(5128) != 0;
		}

		/// <summary>
		/// Bool resolver identical in flow to ResolveBool, reading the slot named by its own
		/// IntConstants index.
		/// </summary>
		internal bool ResolveBoolFlag(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5132));
			keyParts[IntConstants.GetIndex(5136)] = gridName;
			keyParts[IntConstants.GetIndex(5140)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5144)] = settingName;
			keyParts[IntConstants.GetIndex(5148)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5152)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(5156)]);
			}
			// Reload of the whole grid before giving up on the key.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(5160)]);
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5164) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5168));
					sqlParts[IntConstants.GetIndex(5172)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(5176)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(5180)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(5184)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(5188)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5192)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(5196)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5200)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(5204)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						// The id and the insert are attempted together, and any failure between
						// them is absorbed by the inner catch.
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5208), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5212));
				newEntry[IntConstants.GetIndex(5216)] = IntConstants.GetIndex(5220);
				newEntry[IntConstants.GetIndex(5224)] = IntConstants.GetIndex(5228) != 0;
				newEntry[IntConstants.GetIndex(5232)] = IntConstants.GetIndex(5236) != 0;
				newEntry[IntConstants.GetIndex(5240)] = IntConstants.GetIndex(5244);
				newEntry[IntConstants.GetIndex(5248)] = IntConstants.GetIndex(5252) != 0;
				newEntry[IntConstants.GetIndex(5256)] = IntConstants.GetIndex(5260) != 0;
				newEntry[IntConstants.GetIndex(5264)] = IntConstants.GetIndex(5268) != 0;
				newEntry[IntConstants.GetIndex(5272)] = IntConstants.GetIndex(5276) != 0;
				newEntry[IntConstants.GetIndex(5280)] = string.Empty;
				newEntry[IntConstants.GetIndex(5284)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback bool for a missing key.
			return IntConstants.GetIndex(5288) != 0;
		}

		/// <summary>
		/// Bool resolver with the same cache, reload and default-entry behaviour as the others;
		/// only its index constants differ.
		/// </summary>
		internal bool ResolveBoolOption(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5292));
			keyParts[IntConstants.GetIndex(5296)] = gridName;
			keyParts[IntConstants.GetIndex(5300)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5304)] = settingName;
			keyParts[IntConstants.GetIndex(5308)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5312)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(5316)]);
			}
			// Second chance for the key after fresh rows for the grid are loaded.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return Convert.ToBoolean(entry[IntConstants.GetIndex(5320)]);
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5324) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5328));
					sqlParts[IntConstants.GetIndex(5332)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(5336)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(5340)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(5344)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(5348)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5352)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(5356)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5360)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(5364)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5368), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5372));
				newEntry[IntConstants.GetIndex(5376)] = IntConstants.GetIndex(5380);
				newEntry[IntConstants.GetIndex(5384)] = IntConstants.GetIndex(5388) != 0;
				newEntry[IntConstants.GetIndex(5392)] = IntConstants.GetIndex(5396) != 0;
				newEntry[IntConstants.GetIndex(5400)] = IntConstants.GetIndex(5404);
				newEntry[IntConstants.GetIndex(5408)] = IntConstants.GetIndex(5412) != 0;
				newEntry[IntConstants.GetIndex(5416)] = IntConstants.GetIndex(5420) != 0;
				newEntry[IntConstants.GetIndex(5424)] = IntConstants.GetIndex(5428) != 0;
				newEntry[IntConstants.GetIndex(5432)] = IntConstants.GetIndex(5436) != 0;
				newEntry[IntConstants.GetIndex(5440)] = string.Empty;
				newEntry[IntConstants.GetIndex(5444)] = string.Empty;
				// An existing key makes Add throw, and the outer catch turns that into the
				// fallback return.
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback bool for a missing key.
			return IntConstants.GetIndex(5448) != 0;
		}

		/// <summary>
		/// Returns one entry slot as text via ToString. String slots come back as stored. Int and
		/// bool slots give their default text, for example 42 or True.
		/// </summary>
		internal string ResolveString(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5452));
			keyParts[IntConstants.GetIndex(5456)] = gridName;
			keyParts[IntConstants.GetIndex(5460)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5464)] = settingName;
			keyParts[IntConstants.GetIndex(5468)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5472)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return entry[IntConstants.GetIndex(5476)].ToString();
			}
			// Reload of the whole grid before the miss path.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return entry[IntConstants.GetIndex(5480)].ToString();
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5484) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5488));
					sqlParts[IntConstants.GetIndex(5492)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(5496)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(5500)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(5504)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(5508)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5512)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(5516)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5520)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(5524)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5528), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5532));
				newEntry[IntConstants.GetIndex(5536)] = IntConstants.GetIndex(5540);
				newEntry[IntConstants.GetIndex(5544)] = IntConstants.GetIndex(5548) != 0;
				newEntry[IntConstants.GetIndex(5552)] = IntConstants.GetIndex(5556) != 0;
				newEntry[IntConstants.GetIndex(5560)] = IntConstants.GetIndex(5564);
				newEntry[IntConstants.GetIndex(5568)] = IntConstants.GetIndex(5572) != 0;
				newEntry[IntConstants.GetIndex(5576)] = IntConstants.GetIndex(5580) != 0;
				newEntry[IntConstants.GetIndex(5584)] = IntConstants.GetIndex(5588) != 0;
				newEntry[IntConstants.GetIndex(5592)] = IntConstants.GetIndex(5596) != 0;
				newEntry[IntConstants.GetIndex(5600)] = string.Empty;
				newEntry[IntConstants.GetIndex(5604)] = string.Empty;
				// The default entry is cached for later calls, while this call still returns the
				// empty string below.
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// A missing key yields string.Empty, so callers cannot tell a missing setting from an
			// empty stored text.
			return string.Empty;
		}

		/// <summary>
		/// Same flow as ResolveString with its own slot index, returning the slot's ToString text
		/// or string.Empty on a miss.
		/// </summary>
		internal string ResolveText(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5608));
			keyParts[IntConstants.GetIndex(5612)] = gridName;
			keyParts[IntConstants.GetIndex(5616)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5620)] = settingName;
			keyParts[IntConstants.GetIndex(5624)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5628)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return entry[IntConstants.GetIndex(5632)].ToString();
			}
			// Reload of the whole grid before the miss path.
			LoadCache(gridName);
			entry = ObjectArrayCaster.Cast(DataHash[key]);
			if (entry != null)
			{
				return entry[IntConstants.GetIndex(5636)].ToString();
			}
			try
			{
				if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5640) || AppContext.DbMain.IsDev)
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5644));
					sqlParts[IntConstants.GetIndex(5648)] = PackedStringTable.ReadPackedString(5053);
					sqlParts[IntConstants.GetIndex(5652)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
					sqlParts[IntConstants.GetIndex(5656)] = PackedStringTable.ReadPackedString(2183);
					sqlParts[IntConstants.GetIndex(5660)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(5664)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5668)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(5672)] = PackedStringTable.ReadPackedString(2190);
					sqlParts[IntConstants.GetIndex(5676)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(5680)] = PackedStringTable.ReadPackedString(5385);
					decimal nextId;
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
						DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
						AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5684), nextId);
						int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
					}
					catch (Exception)
					{
					}
				}
				object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5688));
				newEntry[IntConstants.GetIndex(5692)] = IntConstants.GetIndex(5696);
				newEntry[IntConstants.GetIndex(5700)] = IntConstants.GetIndex(5704) != 0;
				newEntry[IntConstants.GetIndex(5708)] = IntConstants.GetIndex(5712) != 0;
				newEntry[IntConstants.GetIndex(5716)] = IntConstants.GetIndex(5720);
				newEntry[IntConstants.GetIndex(5724)] = IntConstants.GetIndex(5728) != 0;
				newEntry[IntConstants.GetIndex(5732)] = IntConstants.GetIndex(5736) != 0;
				newEntry[IntConstants.GetIndex(5740)] = IntConstants.GetIndex(5744) != 0;
				newEntry[IntConstants.GetIndex(5748)] = IntConstants.GetIndex(5752) != 0;
				newEntry[IntConstants.GetIndex(5756)] = string.Empty;
				newEntry[IntConstants.GetIndex(5760)] = string.Empty;
				DataHash.Add(key, newEntry);
			}
			catch (Exception)
			{
			}
			// Fallback text for a missing key.
			return string.Empty;
		}

		/// <summary>
		/// Looks up a localized caption through AppContext.ResourceManager. The key is a packed
		/// prefix, gridName, a separator that differs from the cache key's, settingName, that
		/// separator again and linkMsg. linkMsg is also passed as the second argument to
		/// GetLocalizedText. SetResourceString builds the identical key, so the two must change
		/// together.
		/// </summary>
		internal string GetResourceString(string gridName, string settingName, string linkMsg)
		{
			ResourceManager resourceManager = AppContext.ResourceManager;
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5764));
			keyParts[IntConstants.GetIndex(5768)] = PackedStringTable.ReadPackedString(5465);
			keyParts[IntConstants.GetIndex(5772)] = gridName;
			keyParts[IntConstants.GetIndex(5776)] = PackedStringTable.ReadPackedString(2762);
			keyParts[IntConstants.GetIndex(5780)] = settingName;
			keyParts[IntConstants.GetIndex(5784)] = PackedStringTable.ReadPackedString(2762);
			keyParts[IntConstants.GetIndex(5788)] = linkMsg;
			return resourceManager.GetLocalizedText(StringArrayConcatenator.Concatenate(keyParts), linkMsg);
		}

		/// <summary>
		/// Returns all values for one column as a GARRERIAGridColumnInfo, using the same cache,
		/// reload and insert sequence as the Resolve methods. Unlike them, the default entry it
		/// creates on a miss is also used to build the returned object. That entry carries one
		/// value more than the ten stored by LoadCache, holding linkMsg.
		/// </summary>
		internal GARRERIAGridColumnInfo LoadColumnInfo(string gridName, string settingName, string linkMsg)
		{
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(5792));
			keyParts[IntConstants.GetIndex(5796)] = gridName;
			keyParts[IntConstants.GetIndex(5800)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5804)] = settingName;
			keyParts[IntConstants.GetIndex(5808)] = PackedStringTable.ReadPackedString(359);
			keyParts[IntConstants.GetIndex(5812)] = linkMsg;
			string key = StringArrayConcatenator.Concatenate(keyParts);
			object[] entry = ObjectArrayCaster.Cast(DataHash[key]);
			// The nested checks skip both the reload and the miss path when the first lookup hits.
			if (entry == null)
			{
				LoadCache(gridName);
				entry = ObjectArrayCaster.Cast(DataHash[key]);
				if (entry == null)
				{
					try
					{
						if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(5816) || AppContext.DbMain.IsDev)
						{
							string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(5820));
							sqlParts[IntConstants.GetIndex(5824)] = PackedStringTable.ReadPackedString(5053);
							sqlParts[IntConstants.GetIndex(5828)] = AppContext.InsertParameterToken(PackedStringTable.ReadPackedString(2170));
							sqlParts[IntConstants.GetIndex(5832)] = PackedStringTable.ReadPackedString(2183);
							sqlParts[IntConstants.GetIndex(5836)] = SqlText(gridName);
							sqlParts[IntConstants.GetIndex(5840)] = PackedStringTable.ReadPackedString(2190);
							sqlParts[IntConstants.GetIndex(5844)] = SqlText(settingName);
							sqlParts[IntConstants.GetIndex(5848)] = PackedStringTable.ReadPackedString(2190);
							sqlParts[IntConstants.GetIndex(5852)] = SqlText(linkMsg);
							sqlParts[IntConstants.GetIndex(5856)] = PackedStringTable.ReadPackedString(5385);
							decimal nextId;
							string sql = StringArrayConcatenator.Concatenate(sqlParts);
							try
							{
								nextId = ParameterValues.CalculateNextId(PackedStringTable.ReadPackedString(5440), AppContext);
								DbCommand cmd = AppContext.DbMain.GetSqlStringCommand(sql);
								AppContext.DbMain.AddInParameter(cmd, PackedStringTable.ReadPackedString(2170), (DbType)IntConstants.GetIndex(5860), nextId);
								int ret = AppContext.DbMain.ExecuteNonQuery(cmd);
							}
							catch (Exception)
							{
							}
						}
						object[] newEntry = ObjectArrayFactory.Create(IntConstants.GetIndex(5864));
						newEntry[IntConstants.GetIndex(5868)] = IntConstants.GetIndex(5872);
						newEntry[IntConstants.GetIndex(5876)] = IntConstants.GetIndex(5880) != 0;
						newEntry[IntConstants.GetIndex(5884)] = IntConstants.GetIndex(5888) != 0;
						newEntry[IntConstants.GetIndex(5892)] = IntConstants.GetIndex(5896);
						newEntry[IntConstants.GetIndex(5900)] = IntConstants.GetIndex(5904) != 0;
						newEntry[IntConstants.GetIndex(5908)] = IntConstants.GetIndex(5912) != 0;
						newEntry[IntConstants.GetIndex(5916)] = IntConstants.GetIndex(5920) != 0;
						newEntry[IntConstants.GetIndex(5924)] = IntConstants.GetIndex(5928) != 0;
						newEntry[IntConstants.GetIndex(5932)] = string.Empty;
						newEntry[IntConstants.GetIndex(5936)] = string.Empty;
						// The extra value stores linkMsg; entries loaded by LoadCache have only
						// the ten converted column values.
						newEntry[IntConstants.GetIndex(5940)] = linkMsg;
						// entry is assigned before Add, so a duplicate-key failure in Add still
						// leaves an entry for the returned object.
						entry = newEntry;
						DataHash.Add(key, entry);
					}
					catch (Exception)
					{
					}
				}
			}
			if (entry != null)
			{
				// Eleven constructor arguments: ten converted slots plus the caption from
				// GetResourceString. That resource lookup runs on every call, even on a cache hit.
				// Convert.ToInt32 and Convert.ToBoolean take the stored int and bool values
				// directly.
				return new GARRERIAGridColumnInfo(Convert.ToInt32(entry[IntConstants.GetIndex(5944)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5948)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5952)]), Convert.ToInt32(entry[IntConstants.GetIndex(5956)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5960)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5964)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5968)]), Convert.ToBoolean(entry[IntConstants.GetIndex(5972)]), entry[IntConstants.GetIndex(5976)].ToString(), entry[IntConstants.GetIndex(5980)].ToString(), GetResourceString(gridName, settingName, linkMsg));
			}
			// Null comes back only when an exception stopped the miss path before entry was
			// assigned.
			return null;
		}

		/// <summary>
		/// Reads every row for gridName and stores each one under the composite key built from the
		/// grid name and the row's trimmed column and link values. It reads from AppContext.DbMain
		/// when a context exists, and otherwise from the DB field.
		/// </summary>
		internal void LoadCache(string gridName)
		{
			Database database;
			// Checking AppContext first means a context, once attached, always wins over the
			// database given to the public constructor.
			if (AppContext != null)
			{
				database = this.AppContext.DbMain;
			}
			else
			{
				database = this.DB;
			}
			// In the matching working mode or dev mode the chosen database is queried directly.
			// Otherwise the rows come from AppContext.SysCacheVista, and with no context nothing
			// is loaded.
			if ((int)database.WorkingMode == IntConstants.GetIndex(5984) || database.IsDev)
			{
				// The query is a packed prefix, the quoted grid name and a packed suffix. The
				// using block disposes the reader even if a row conversion throws midway, and rows
				// read before the failure stay cached.
				using (IDataReader dataReader = database.ExecuteReader(database.GetSqlStringCommand(TripleStringConcatenator.Concatenate(PackedStringTable.ReadPackedString(5476), SqlText(gridName), PackedStringTable.ReadPackedString(523)))))
				{
					while (dataReader.Read())
					{
						// Trimming column and link keeps surrounding spaces out of cache keys, so
						// callers must pass unpadded names to hit these entries.
						string column = dataReader[PackedStringTable.ReadPackedString(5826)].ToString().Trim();
						string link = dataReader[PackedStringTable.ReadPackedString(5845)].ToString().Trim();
						string[] checkParts = StringArrayFactory.Create(IntConstants.GetIndex(5988));
						checkParts[IntConstants.GetIndex(5992)] = gridName;
						checkParts[IntConstants.GetIndex(5996)] = PackedStringTable.ReadPackedString(359);
						checkParts[IntConstants.GetIndex(6000)] = column;
						checkParts[IntConstants.GetIndex(6004)] = PackedStringTable.ReadPackedString(359);
						checkParts[IntConstants.GetIndex(6008)] = link;
						// Removing an existing key before Add lets a reload replace entries,
						// including defaults cached by the Resolve methods. Without it,
						// Hashtable.Add would throw on the duplicate and end the load. If one
						// query returns the same column and link twice, the later row wins.
						if (DataHash.Contains(StringArrayConcatenator.Concatenate(checkParts)))
						{
							string[] removeParts = StringArrayFactory.Create(IntConstants.GetIndex(6012));
							removeParts[IntConstants.GetIndex(6016)] = gridName;
							removeParts[IntConstants.GetIndex(6020)] = PackedStringTable.ReadPackedString(359);
							removeParts[IntConstants.GetIndex(6024)] = column;
							removeParts[IntConstants.GetIndex(6028)] = PackedStringTable.ReadPackedString(359);
							removeParts[IntConstants.GetIndex(6032)] = link;
							DataHash.Remove(StringArrayConcatenator.Concatenate(removeParts));
						}
						string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(6036));
						keyParts[IntConstants.GetIndex(6040)] = gridName;
						keyParts[IntConstants.GetIndex(6044)] = PackedStringTable.ReadPackedString(359);
						keyParts[IntConstants.GetIndex(6048)] = column;
						keyParts[IntConstants.GetIndex(6052)] = PackedStringTable.ReadPackedString(359);
						keyParts[IntConstants.GetIndex(6056)] = link;
						string key = StringArrayConcatenator.Concatenate(keyParts);
						// Each column is converted explicitly. Convert.ToInt32 and
						// Convert.ToBoolean throw on DBNull, while ToString turns DBNull into an
						// empty string.
						object[] value = ObjectArrayFactory.Create(IntConstants.GetIndex(6060));
						value[IntConstants.GetIndex(6064)] = Convert.ToInt32(dataReader[PackedStringTable.ReadPackedString(5868)]);
						value[IntConstants.GetIndex(6068)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5879)]);
						value[IntConstants.GetIndex(6072)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5894)]);
						value[IntConstants.GetIndex(6076)] = Convert.ToInt32(dataReader[PackedStringTable.ReadPackedString(5909)]);
						value[IntConstants.GetIndex(6080)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5934)]);
						value[IntConstants.GetIndex(6084)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5949)]);
						value[IntConstants.GetIndex(6088)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5966)]);
						value[IntConstants.GetIndex(6092)] = Convert.ToBoolean(dataReader[PackedStringTable.ReadPackedString(5985)]);
						value[IntConstants.GetIndex(6096)] = dataReader[PackedStringTable.ReadPackedString(5998)].ToString();
						value[IntConstants.GetIndex(6100)] = dataReader[PackedStringTable.ReadPackedString(6013)].ToString();
						DataHash.Add(key, value);
					}
				}
			}
			else if (this.AppContext != null)
			{
				// Same row handling against AppContext.SysCacheVista, with a different packed
				// query prefix and the same suffix and column names as the branch above.
				using (IDataReader dataReader2 = this.AppContext.SysCacheVista.ExecuteReader(this.AppContext.SysCacheVista.GetSqlStringCommand(TripleStringConcatenator.Concatenate(PackedStringTable.ReadPackedString(6032), SqlText(gridName), PackedStringTable.ReadPackedString(523)))))
				{
					while (dataReader2.Read())
					{
						string column = dataReader2[PackedStringTable.ReadPackedString(5826)].ToString().Trim();
						string link = dataReader2[PackedStringTable.ReadPackedString(5845)].ToString().Trim();
						string[] checkParts = StringArrayFactory.Create(IntConstants.GetIndex(6104));
						checkParts[IntConstants.GetIndex(6108)] = gridName;
						checkParts[IntConstants.GetIndex(6112)] = PackedStringTable.ReadPackedString(359);
						checkParts[IntConstants.GetIndex(6116)] = column;
						checkParts[IntConstants.GetIndex(6120)] = PackedStringTable.ReadPackedString(359);
						checkParts[IntConstants.GetIndex(6124)] = link;
						if (DataHash.Contains(StringArrayConcatenator.Concatenate(checkParts)))
						{
							string[] removeParts = StringArrayFactory.Create(IntConstants.GetIndex(6128));
							removeParts[IntConstants.GetIndex(6132)] = gridName;
							removeParts[IntConstants.GetIndex(6136)] = PackedStringTable.ReadPackedString(359);
							removeParts[IntConstants.GetIndex(6140)] = column;
							removeParts[IntConstants.GetIndex(6144)] = PackedStringTable.ReadPackedString(359);
							removeParts[IntConstants.GetIndex(6148)] = link;
							DataHash.Remove(StringArrayConcatenator.Concatenate(removeParts));
						}
						string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(6152));
						keyParts[IntConstants.GetIndex(6156)] = gridName;
						keyParts[IntConstants.GetIndex(6160)] = PackedStringTable.ReadPackedString(359);
						keyParts[IntConstants.GetIndex(6164)] = column;
						keyParts[IntConstants.GetIndex(6168)] = PackedStringTable.ReadPackedString(359);
						keyParts[IntConstants.GetIndex(6172)] = link;
						string key = StringArrayConcatenator.Concatenate(keyParts);
						object[] value = ObjectArrayFactory.Create(IntConstants.GetIndex(6176));
						value[IntConstants.GetIndex(6180)] = Convert.ToInt32(dataReader2[PackedStringTable.ReadPackedString(5868)]);
						value[IntConstants.GetIndex(6184)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5879)]);
						value[IntConstants.GetIndex(6188)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5894)]);
						value[IntConstants.GetIndex(6192)] = Convert.ToInt32(dataReader2[PackedStringTable.ReadPackedString(5909)]);
						value[IntConstants.GetIndex(6196)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5934)]);
						value[IntConstants.GetIndex(6200)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5949)]);
						value[IntConstants.GetIndex(6204)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5966)]);
						value[IntConstants.GetIndex(6208)] = Convert.ToBoolean(dataReader2[PackedStringTable.ReadPackedString(5985)]);
						value[IntConstants.GetIndex(6212)] = dataReader2[PackedStringTable.ReadPackedString(5998)].ToString();
						value[IntConstants.GetIndex(6216)] = dataReader2[PackedStringTable.ReadPackedString(6013)].ToString();
						// Like the main-database branch, each row replaces any cached entry with
						// the same key before it is added.
						DataHash.Add(key, value);
					}
				}
			}
		}

		/// <summary>
		/// Convenience overload that passes string.Empty as the second text, so the cached entry's
		/// second text becomes empty rather than keeping its old value.
		/// </summary>
		internal void SaveColumnSettings(string gridName, string settingName, string linkMsg, bool flagA, bool flagB, int valueA, int valueB, int valueC, bool flagC, bool flagD, bool flagE, string textA)
		{
			SaveColumnSettings(gridName, settingName, linkMsg, flagA, flagB, valueA, valueB, valueC, flagC, flagD, flagE, textA, string.Empty);
		}

		/// <summary>
		/// Writes a column's settings to the main database and mirrors them into the cached entry.
		/// It does so only in the matching working mode or dev mode, and only when
		/// ParameterValues.IsSystemGroup accepts the current user's group; otherwise it does
		/// nothing.
		/// </summary>
		internal void SaveColumnSettings(string gridName, string settingName, string linkMsg, bool flagA, bool flagB, int valueA, int valueB, int valueC, bool flagC, bool flagD, bool flagE, string textA, string textB)
		{
			if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(6220) || AppContext.DbMain.IsDev)
			{
				if (ParameterValues.IsSystemGroup(AppContext.UserInfo.UserGroupID))
				{
					string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(6224));
					sqlParts[IntConstants.GetIndex(6228)] = PackedStringTable.ReadPackedString(6384);
					// Each bool becomes a number through ParameterValues.Choose between two
					// IntConstants values and is written as text. Ints use ToString and strings go
					// through SqlText, so the statement is plain literal text with no parameters.
					// The grid, setting and link values come last.
					sqlParts[IntConstants.GetIndex(6232)] = IntConverter.ToInt32(ParameterValues.Choose(flagA, IntConstants.GetIndex(6236), IntConstants.GetIndex(6240))).ToString();
					sqlParts[IntConstants.GetIndex(6244)] = PackedStringTable.ReadPackedString(6451);
					sqlParts[IntConstants.GetIndex(6248)] = IntConverter.ToInt32(ParameterValues.Choose(flagB, IntConstants.GetIndex(6252), IntConstants.GetIndex(6256))).ToString();
					sqlParts[IntConstants.GetIndex(6260)] = PackedStringTable.ReadPackedString(6474);
					sqlParts[IntConstants.GetIndex(6264)] = valueA.ToString();
					sqlParts[IntConstants.GetIndex(6268)] = PackedStringTable.ReadPackedString(6491);
					sqlParts[IntConstants.GetIndex(6272)] = valueB.ToString();
					sqlParts[IntConstants.GetIndex(6276)] = PackedStringTable.ReadPackedString(6520);
					sqlParts[IntConstants.GetIndex(6280)] = valueC.ToString();
					sqlParts[IntConstants.GetIndex(6284)] = PackedStringTable.ReadPackedString(6539);
					sqlParts[IntConstants.GetIndex(6288)] = IntConverter.ToInt32(ParameterValues.Choose(flagC, IntConstants.GetIndex(6292), IntConstants.GetIndex(6296))).ToString();
					sqlParts[IntConstants.GetIndex(6300)] = PackedStringTable.ReadPackedString(6560);
					sqlParts[IntConstants.GetIndex(6304)] = IntConverter.ToInt32(ParameterValues.Choose(flagD, IntConstants.GetIndex(6308), IntConstants.GetIndex(6312))).ToString();
					sqlParts[IntConstants.GetIndex(6316)] = PackedStringTable.ReadPackedString(6583);
					sqlParts[IntConstants.GetIndex(6320)] = IntConverter.ToInt32(ParameterValues.Choose(flagE, IntConstants.GetIndex(6324), IntConstants.GetIndex(6328))).ToString();
					sqlParts[IntConstants.GetIndex(6332)] = PackedStringTable.ReadPackedString(6600);
					sqlParts[IntConstants.GetIndex(6336)] = SqlText(textA);
					sqlParts[IntConstants.GetIndex(6340)] = PackedStringTable.ReadPackedString(6621);
					sqlParts[IntConstants.GetIndex(6344)] = SqlText(textB);
					sqlParts[IntConstants.GetIndex(6348)] = PackedStringTable.ReadPackedString(6648);
					sqlParts[IntConstants.GetIndex(6352)] = SqlText(gridName);
					sqlParts[IntConstants.GetIndex(6356)] = PackedStringTable.ReadPackedString(6687);
					sqlParts[IntConstants.GetIndex(6360)] = SqlText(settingName);
					sqlParts[IntConstants.GetIndex(6364)] = PackedStringTable.ReadPackedString(6724);
					sqlParts[IntConstants.GetIndex(6368)] = SqlText(linkMsg);
					sqlParts[IntConstants.GetIndex(6372)] = PackedStringTable.ReadPackedString(523);
					string sql = StringArrayConcatenator.Concatenate(sqlParts);
					try
					{
						// A database failure is logged through GARRERIAException.SaveLogError and
						// not rethrown, so the cache update below runs even when the write failed.
						int ret = AppContext.DbMain.ExecuteNonQuery(AppContext.DbMain.GetSqlStringCommand(sql));
					}
					catch (Exception ex)
					{
						GARRERIAException.SaveLogError(PackedStringTable.ReadPackedString(6763), ex);
					}
					string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(6376));
					keyParts[IntConstants.GetIndex(6380)] = gridName;
					keyParts[IntConstants.GetIndex(6384)] = PackedStringTable.ReadPackedString(359);
					keyParts[IntConstants.GetIndex(6388)] = settingName;
					keyParts[IntConstants.GetIndex(6392)] = PackedStringTable.ReadPackedString(359);
					keyParts[IntConstants.GetIndex(6396)] = linkMsg;
					string key = StringArrayConcatenator.Concatenate(keyParts);
					// Only an existing cache entry is changed in place. A key never loaded or
					// resolved is not added here, so the next lookup reloads the grid from the
					// database.
					object[] value = ObjectArrayCaster.Cast(DataHash[key]);
					if (value != null)
					{
						// The slots written here must line up with the ones LoadCache fills and
						// the Resolve and LoadColumnInfo methods read. Otherwise a later lookup
						// would return a value from the wrong field.
						value[IntConstants.GetIndex(6400)] = valueA;
						value[IntConstants.GetIndex(6404)] = flagA;
						value[IntConstants.GetIndex(6408)] = flagB;
						value[IntConstants.GetIndex(6412)] = valueB;
						value[IntConstants.GetIndex(6416)] = valueC;
						value[IntConstants.GetIndex(6420)] = flagC;
						value[IntConstants.GetIndex(6424)] = flagD;
						value[IntConstants.GetIndex(6428)] = flagE;
						value[IntConstants.GetIndex(6432)] = textA;
						value[IntConstants.GetIndex(6436)] = textB;
					}
				}
			}
		}

		/// <summary>
		/// Same statement and cache update as SaveColumnSettings, but without the IsSystemGroup
		/// check. It writes for any user when the working mode or dev flag allows.
		/// </summary>
		internal void StoreColumnSettings(string gridName, string settingName, string linkMsg, bool flagA, bool flagB, int valueA, int valueB, int valueC, bool flagC, bool flagD, bool flagE, string textA, string textB)
		{
			if ((int)AppContext.DbMain.WorkingMode == IntConstants.GetIndex(6440) || AppContext.DbMain.IsDev)
			{
				string[] sqlParts = StringArrayFactory.Create(IntConstants.GetIndex(6444));
				sqlParts[IntConstants.GetIndex(6448)] = PackedStringTable.ReadPackedString(6384);
				sqlParts[IntConstants.GetIndex(6452)] = IntConverter.ToInt32(ParameterValues.Choose(flagA, IntConstants.GetIndex(6456), IntConstants.GetIndex(6460))).ToString();
				sqlParts[IntConstants.GetIndex(6464)] = PackedStringTable.ReadPackedString(6451);
				sqlParts[IntConstants.GetIndex(6468)] = IntConverter.ToInt32(ParameterValues.Choose(flagB, IntConstants.GetIndex(6472), IntConstants.GetIndex(6476))).ToString();
				sqlParts[IntConstants.GetIndex(6480)] = PackedStringTable.ReadPackedString(6474);
				sqlParts[IntConstants.GetIndex(6484)] = valueA.ToString();
				sqlParts[IntConstants.GetIndex(6488)] = PackedStringTable.ReadPackedString(6491);
				sqlParts[IntConstants.GetIndex(6492)] = valueB.ToString();
				sqlParts[IntConstants.GetIndex(6496)] = PackedStringTable.ReadPackedString(6520);
				sqlParts[IntConstants.GetIndex(6500)] = valueC.ToString();
				sqlParts[IntConstants.GetIndex(6504)] = PackedStringTable.ReadPackedString(6539);
				sqlParts[IntConstants.GetIndex(6508)] = IntConverter.ToInt32(ParameterValues.Choose(flagC, IntConstants.GetIndex(6512), IntConstants.GetIndex(6516))).ToString();
				sqlParts[IntConstants.GetIndex(6520)] = PackedStringTable.ReadPackedString(6560);
				sqlParts[IntConstants.GetIndex(6524)] = IntConverter.ToInt32(ParameterValues.Choose(flagD, IntConstants.GetIndex(6528), IntConstants.GetIndex(6532))).ToString();
				sqlParts[IntConstants.GetIndex(6536)] = PackedStringTable.ReadPackedString(6583);
				sqlParts[IntConstants.GetIndex(6540)] = IntConverter.ToInt32(ParameterValues.Choose(flagE, IntConstants.GetIndex(6544), IntConstants.GetIndex(6548))).ToString();
				sqlParts[IntConstants.GetIndex(6552)] = PackedStringTable.ReadPackedString(6600);
				sqlParts[IntConstants.GetIndex(6556)] = SqlText(textA);
				sqlParts[IntConstants.GetIndex(6560)] = PackedStringTable.ReadPackedString(6621);
				sqlParts[IntConstants.GetIndex(6564)] = SqlText(textB);
				sqlParts[IntConstants.GetIndex(6568)] = PackedStringTable.ReadPackedString(6648);
				sqlParts[IntConstants.GetIndex(6572)] = SqlText(gridName);
				sqlParts[IntConstants.GetIndex(6576)] = PackedStringTable.ReadPackedString(6687);
				sqlParts[IntConstants.GetIndex(6580)] = SqlText(settingName);
				sqlParts[IntConstants.GetIndex(6584)] = PackedStringTable.ReadPackedString(6724);
				sqlParts[IntConstants.GetIndex(6588)] = SqlText(linkMsg);
				sqlParts[IntConstants.GetIndex(6592)] = PackedStringTable.ReadPackedString(523);
				string sql = StringArrayConcatenator.Concatenate(sqlParts);
				try
				{
					// Failures are logged and swallowed here too, so callers get no signal that
					// the database was not updated.
					int ret = AppContext.DbMain.ExecuteNonQuery(AppContext.DbMain.GetSqlStringCommand(sql));
				}
				catch (Exception ex)
				{
					GARRERIAException.SaveLogError(PackedStringTable.ReadPackedString(6763), ex);
				}
				string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(6596));
				keyParts[IntConstants.GetIndex(6600)] = gridName;
				keyParts[IntConstants.GetIndex(6604)] = PackedStringTable.ReadPackedString(359);
				keyParts[IntConstants.GetIndex(6608)] = settingName;
				keyParts[IntConstants.GetIndex(6612)] = PackedStringTable.ReadPackedString(359);
				keyParts[IntConstants.GetIndex(6616)] = linkMsg;
				string key = StringArrayConcatenator.Concatenate(keyParts);
				// As in SaveColumnSettings, a key missing from the cache stays missing; only an
				// existing entry is updated.
				object[] value = ObjectArrayCaster.Cast(DataHash[key]);
				if (value != null)
				{
					value[IntConstants.GetIndex(6620)] = valueA;
					value[IntConstants.GetIndex(6624)] = flagA;
					value[IntConstants.GetIndex(6628)] = flagB;
					value[IntConstants.GetIndex(6632)] = valueB;
					value[IntConstants.GetIndex(6636)] = valueC;
					value[IntConstants.GetIndex(6640)] = flagC;
					value[IntConstants.GetIndex(6644)] = flagD;
					value[IntConstants.GetIndex(6648)] = flagE;
					value[IntConstants.GetIndex(6652)] = textA;
					value[IntConstants.GetIndex(6656)] = textB;
				}
			}
		}

		/// <summary>
		/// Maps a DevExpress grid summary type to its display text from the packed string table; a
		/// type without a case, such as None, returns string.Empty.
		/// </summary>
		internal string SummaryItemText(DevExpress.Data.SummaryItemType Type)
		{
			switch (Type)
			{
			case DevExpress.Data.SummaryItemType.Sum:
				return PackedStringTable.ReadPackedString(6796);
			case DevExpress.Data.SummaryItemType.Count:
				return PackedStringTable.ReadPackedString(6803);
			case DevExpress.Data.SummaryItemType.Average:
				return PackedStringTable.ReadPackedString(6814);
			case DevExpress.Data.SummaryItemType.Max:
				return PackedStringTable.ReadPackedString(6829);
			case DevExpress.Data.SummaryItemType.Min:
				return PackedStringTable.ReadPackedString(6836);
			case DevExpress.Data.SummaryItemType.Custom:
				return PackedStringTable.ReadPackedString(6843);
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Tree-list counterpart that uses the same string table entries for each summary kind, so
		/// grid and tree-list summaries show the same words.
		/// </summary>
		internal string SummaryItemText(DevExpress.XtraTreeList.SummaryItemType Type)
		{
			switch (Type)
			{
			case DevExpress.XtraTreeList.SummaryItemType.Sum:
				return PackedStringTable.ReadPackedString(6796);
			case DevExpress.XtraTreeList.SummaryItemType.Count:
				return PackedStringTable.ReadPackedString(6803);
			case DevExpress.XtraTreeList.SummaryItemType.Average:
				return PackedStringTable.ReadPackedString(6814);
			case DevExpress.XtraTreeList.SummaryItemType.Max:
				return PackedStringTable.ReadPackedString(6829);
			case DevExpress.XtraTreeList.SummaryItemType.Min:
				return PackedStringTable.ReadPackedString(6836);
			case DevExpress.XtraTreeList.SummaryItemType.Custom:
				return PackedStringTable.ReadPackedString(6843);
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Stores text under the same resource key that GetResourceString reads, which is also the
		/// key behind the caption LoadColumnInfo returns.
		/// </summary>
		internal void SetResourceString(string gridName, string settingName, string linkMsg, string text)
		{
			ResourceManager resourceManager = AppContext.ResourceManager;
			string[] keyParts = StringArrayFactory.Create(IntConstants.GetIndex(6660));
			keyParts[IntConstants.GetIndex(6664)] = PackedStringTable.ReadPackedString(5465);
			keyParts[IntConstants.GetIndex(6668)] = gridName;
			keyParts[IntConstants.GetIndex(6672)] = PackedStringTable.ReadPackedString(2762);
			keyParts[IntConstants.GetIndex(6676)] = settingName;
			keyParts[IntConstants.GetIndex(6680)] = PackedStringTable.ReadPackedString(2762);
			keyParts[IntConstants.GetIndex(6684)] = linkMsg;
			resourceManager.UpdateResource(StringArrayConcatenator.Concatenate(keyParts), text);
		}
	}
}
