/*
 * Describes the columns of the table behind Dm_Time_Device to the shared field manager, and picks
 * the access-right function for this record. LoadFields rebuilds FieldCollection from fifty
 * GetFieldInfo calls. Each call passes the object's TableName plus three values looked up by
 * numeric key: a column name from StringTable, a DbType from ValueTable and a flag from
 * ValueTable. It then stores a single ExcludedFieldList string. SetRole is independent of
 * LoadFields and writes one of two security members depending on a switch read from GARRERIAMain.
 */
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Dm_Time_Device : GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Every entry is built the same way. The DbType is an Int32 from ValueTable cast to
		/// System.Data.DbType. The fourth GetFieldInfo argument is true for any nonzero Int32 and
		/// false only for zero. Each call's result is added as returned, so FieldCollection ends
		/// with one entry per call, fifty in all, in the order the calls appear here.
		/// </summary>
		public override void LoadFields()
		{
			// A new list is assigned rather than the old one being cleared or appended to, so a
			// second call replaces the earlier collection instead of doubling every entry. Any
			// code still holding a reference to the previous list keeps that old object.
			this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>( );
			// The explicit cast lets FieldManager be reached through GARRERIAMainBase. If the
			// runtime object behind GARRERIAMain is not that type, the cast throws
			// InvalidCastException and FieldCollection is left as the empty list created on the
			// line above.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 421424 ),
				(DbType)ValueTable.GetInt32( 116008 ),
				ValueTable.GetInt32( 116012 ) != 0 ) );


			
			// Each entry reads two ValueTable keys, with the flag key 4 above the type key, and
			// the pair moves up by 8 from one entry to the next. The entry above used 116008 and
			// 116012; this one uses 116016 and 116020.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740149 ),
				(DbType)ValueTable.GetInt32( 116016 ),
				ValueTable.GetInt32( 116020 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740172 ),
				(DbType)ValueTable.GetInt32( 116024 ),
				ValueTable.GetInt32( 116028 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740189 ),
				(DbType)ValueTable.GetInt32( 116032 ),
				ValueTable.GetInt32( 116036 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1739067 ),
				(DbType)ValueTable.GetInt32( 116040 ),
				ValueTable.GetInt32( 116044 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740208 ),
				(DbType)ValueTable.GetInt32( 116048 ),
				ValueTable.GetInt32( 116052 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740227 ),
				(DbType)ValueTable.GetInt32( 116056 ),
				ValueTable.GetInt32( 116060 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740250 ),
				(DbType)ValueTable.GetInt32( 116064 ),
				ValueTable.GetInt32( 116068 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740271 ),
				(DbType)ValueTable.GetInt32( 116072 ),
				ValueTable.GetInt32( 116076 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1738129 ),
				(DbType)ValueTable.GetInt32( 116080 ),
				ValueTable.GetInt32( 116084 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740280 ),
				(DbType)ValueTable.GetInt32( 116088 ),
				ValueTable.GetInt32( 116092 ) != 0 ) );


			
			// Entries keep the order of these Add calls, so inserting a new call anywhere before
			// the end shifts the position of every entry that follows it in FieldCollection.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740301 ),
				(DbType)ValueTable.GetInt32( 116096 ),
				ValueTable.GetInt32( 116100 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740316 ),
				(DbType)ValueTable.GetInt32( 116104 ),
				ValueTable.GetInt32( 116108 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740335 ),
				(DbType)ValueTable.GetInt32( 116112 ),
				ValueTable.GetInt32( 116116 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740354 ),
				(DbType)ValueTable.GetInt32( 116120 ),
				ValueTable.GetInt32( 116124 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740387 ),
				(DbType)ValueTable.GetInt32( 116128 ),
				ValueTable.GetInt32( 116132 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740410 ),
				(DbType)ValueTable.GetInt32( 116136 ),
				ValueTable.GetInt32( 116140 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740429 ),
				(DbType)ValueTable.GetInt32( 116144 ),
				ValueTable.GetInt32( 116148 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740452 ),
				(DbType)ValueTable.GetInt32( 116152 ),
				ValueTable.GetInt32( 116156 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740475 ),
				(DbType)ValueTable.GetInt32( 116160 ),
				ValueTable.GetInt32( 116164 ) != 0 ) );


			
			// Unlike the ValueTable keys, the StringTable keys follow no single running sequence.
			// This entry and the next use 11982 and 12435 between much larger keys, so an entry's
			// place in the list cannot be worked out from its name key.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 11982 ),
				(DbType)ValueTable.GetInt32( 116168 ),
				ValueTable.GetInt32( 116172 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 12435 ),
				(DbType)ValueTable.GetInt32( 116176 ),
				ValueTable.GetInt32( 116180 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1738555 ),
				(DbType)ValueTable.GetInt32( 116184 ),
				ValueTable.GetInt32( 116188 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1740498 ),
				(DbType)ValueTable.GetInt32( 116192 ),
				ValueTable.GetInt32( 116196 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1739277 ),
				(DbType)ValueTable.GetInt32( 116200 ),
				ValueTable.GetInt32( 116204 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1751727 ),
				(DbType)ValueTable.GetInt32( 116208 ),
				ValueTable.GetInt32( 116212 ) != 0 ) );


			
			// Across all fifty entries no StringTable key appears twice, so each call asks for the
			// name under a distinct key.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875679 ),
				(DbType)ValueTable.GetInt32( 116216 ),
				ValueTable.GetInt32( 116220 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875710 ),
				(DbType)ValueTable.GetInt32( 116224 ),
				ValueTable.GetInt32( 116228 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875741 ),
				(DbType)ValueTable.GetInt32( 116232 ),
				ValueTable.GetInt32( 116236 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1873864 ),
				(DbType)ValueTable.GetInt32( 116240 ),
				ValueTable.GetInt32( 116244 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875760 ),
				(DbType)ValueTable.GetInt32( 116248 ),
				ValueTable.GetInt32( 116252 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875789 ),
				(DbType)ValueTable.GetInt32( 116256 ),
				ValueTable.GetInt32( 116260 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875808 ),
				(DbType)ValueTable.GetInt32( 116264 ),
				ValueTable.GetInt32( 116268 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875837 ),
				(DbType)ValueTable.GetInt32( 116272 ),
				ValueTable.GetInt32( 116276 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875858 ),
				(DbType)ValueTable.GetInt32( 116280 ),
				ValueTable.GetInt32( 116284 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875883 ),
				(DbType)ValueTable.GetInt32( 116288 ),
				ValueTable.GetInt32( 116292 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875924 ),
				(DbType)ValueTable.GetInt32( 116296 ),
				ValueTable.GetInt32( 116300 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875967 ),
				(DbType)ValueTable.GetInt32( 116304 ),
				ValueTable.GetInt32( 116308 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1875996 ),
				(DbType)ValueTable.GetInt32( 116312 ),
				ValueTable.GetInt32( 116316 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876021 ),
				(DbType)ValueTable.GetInt32( 116320 ),
				ValueTable.GetInt32( 116324 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876058 ),
				(DbType)ValueTable.GetInt32( 116328 ),
				ValueTable.GetInt32( 116332 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876097 ),
				(DbType)ValueTable.GetInt32( 116336 ),
				ValueTable.GetInt32( 116340 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876132 ),
				(DbType)ValueTable.GetInt32( 116344 ),
				ValueTable.GetInt32( 116348 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876171 ),
				(DbType)ValueTable.GetInt32( 116352 ),
				ValueTable.GetInt32( 116356 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876190 ),
				(DbType)ValueTable.GetInt32( 116360 ),
				ValueTable.GetInt32( 116364 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876215 ),
				(DbType)ValueTable.GetInt32( 116368 ),
				ValueTable.GetInt32( 116372 ) != 0 ) );


			
			// Another small name key, 12172, sits here between keys above 1876000. It still fits
			// the ValueTable pattern: 116008 + 46 × 8 = 116376.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 12172 ),
				(DbType)ValueTable.GetInt32( 116376 ),
				ValueTable.GetInt32( 116380 ) != 0 ) );


			
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 1876248 ),
				(DbType)ValueTable.GetInt32( 116384 ),
				ValueTable.GetInt32( 116388 ) != 0 ) );


			
			// The last two entries use the two smallest name keys in the list, 5849 and 5862.
			// Their ValueTable keys still continue the step of 8 from the entry above.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 5849 ),
				(DbType)ValueTable.GetInt32( 116392 ),
				ValueTable.GetInt32( 116396 ) != 0 ) );


			
			// This is the fiftieth and last entry. 116008 + 49 × 8 = 116400 matches its type key,
			// so the ValueTable keys run without gaps from the first entry to here.
			this.FieldCollection.Add( ((GARRERIA.Base.Systems.GARRERIAMainBase)this.GARRERIAMain).FieldManager.GetFieldInfo( 
				this.TableName,
				StringTable.Get( 5862 ),
				(DbType)ValueTable.GetInt32( 116400 ),
				ValueTable.GetInt32( 116404 ) != 0 ) );

			
			
			// ExcludedFieldList gets one string looked up by key and is assigned only after every
			// field is added. If any GetFieldInfo call throws, FieldCollection is left partly
			// filled and ExcludedFieldList keeps whatever value it had before LoadFields ran.
			this.ExcludedFieldList = StringTable.Get( 1876295 );
		}

        /// <summary>
        /// Exactly one of the two access-right members is assigned, chosen by the
        /// IsCheckSecurityNew switch on GARRERIAMain, and the other keeps whatever value it already
        /// had. Code that reads the access right for this record has to look at the member that
        /// matches the same switch, or it will see an unset or stale value.
        /// </summary>
        public override void SetRole()
        {
            // The switch is read fresh on every call, so SetRole has to run after GARRERIAMain is
            // assigned. A null GARRERIAMain throws NullReferenceException on this line before
            // either member is written.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                // On this branch the value comes from MIRORIAFunctionCollection and is written to
                // the m-prefixed member directly. Because the value is a constant, running SetRole
                // again just writes it again.
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_TIME_DEVICE;
            }
            else
            {
                // On this branch the value comes from GARRERIAFunctionCollection. That member's
                // name is HR_TIME_DEVICE without the CRUD_ prefix used on the other branch, so
                // renaming either constant only touches its own branch.
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_TIME_DEVICE;
            }
        }

    }
}
