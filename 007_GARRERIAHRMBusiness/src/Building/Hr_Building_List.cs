/*
 * Builds one list object on top of ObjectBase and describes its columns. Its constructors either
 * load rows through the inherited LoadData or take a DataSet from the caller, and every path then
 * calls LoadFields. LoadFields fills FieldCollection with 73 FieldInfo entries, each resolved by
 * the application's FieldManager against the inherited TableName. The base constructor therefore
 * has to have set TableName before LoadFields runs. Field names come from StringTable and type and
 * flag values from ConstantTable, so no names or type codes appear as literals here. The other
 * three overrides have empty bodies, so this type adds no behaviour to them.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.Building
{
    /// <summary>
    /// Every constructor passes the same StringTable entry to its base constructor. They differ
    /// only in where the data comes from and whether LoadData is called, and all of them end with
    /// LoadFields.
    /// </summary>
    public class Hr_Building_List : ObjectBase
    {
        /// <summary>
        /// This is the default path: it queries data through LoadData and then builds the field
        /// list, so a caller gets both rows and metadata.
        /// </summary>
        public Hr_Building_List(GARRERIAMain ftsmain)
            : base(ftsmain, StringTable.Get(7141404))
        {

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty set to true, the LoadData call is skipped but the field metadata is still
        /// built. With false, it behaves exactly like the one-argument constructor.
        /// </summary>
        public Hr_Building_List(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, StringTable.Get(7141404))
        {

            // Only the data step depends on the flag. LoadFields runs in both cases, so
            // FieldCollection is filled even for an empty instance.
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// This wraps a DataSet the caller already holds, so no LoadData call is made. The base
        /// constructor receives the DataSet, and only the field list is built here.
        /// </summary>
        public Hr_Building_List(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, StringTable.Get(7141404))
        {
            LoadFields();
        }

        /// <summary>
        /// This works like the DataSet overload but also forwards tablename to the base constructor
        /// along with the shared StringTable entry. LoadFields reads TableName afterwards, so the
        /// field lookups follow whatever name the base settled on.
        /// </summary>
        public Hr_Building_List(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, StringTable.Get(7141404))
        {
            LoadFields();
        }

        /// <summary>
        /// Each entry asks FieldManager for a FieldInfo. The request carries the current TableName,
        /// a field name from StringTable, a DbType obtained by casting an integer from
        /// ConstantTable, and a boolean that is true for any nonzero ConstantTable value and false
        /// for zero.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned rather than the old one being cleared. Calling LoadFields
            // again therefore replaces the entries instead of appending duplicates. Any other code
            // still holding the previous list keeps the old entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            // The ConstantTable ids come in pairs four apart. The first id of a pair is cast to
            // DbType, and the second becomes the flag by comparison with zero. Here 568980 gives
            // the type and 568984 the flag, and the next entry continues at 568988 and 568992.
            // Because C# enum casts do not validate, an integer outside DbType's defined values is
            // passed to GetFieldInfo unchanged.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141185), (DbType)ConstantTable.Get(568980), ConstantTable.Get(568984) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(175276), (DbType)ConstantTable.Get(568988), ConstantTable.Get(568992) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(175291), (DbType)ConstantTable.Get(568996), ConstantTable.Get(569000) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(175325), (DbType)ConstantTable.Get(569004), ConstantTable.Get(569008) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127783), (DbType)ConstantTable.Get(569012), ConstantTable.Get(569016) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127806), (DbType)ConstantTable.Get(569020), ConstantTable.Get(569024) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127829), (DbType)ConstantTable.Get(569028), ConstantTable.Get(569032) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(200128), (DbType)ConstantTable.Get(569036), ConstantTable.Get(569040) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127874), (DbType)ConstantTable.Get(569044), ConstantTable.Get(569048) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127909), (DbType)ConstantTable.Get(569052), ConstantTable.Get(569056) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127952), (DbType)ConstantTable.Get(569060), ConstantTable.Get(569064) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127995), (DbType)ConstantTable.Get(569068), ConstantTable.Get(569072) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128016), (DbType)ConstantTable.Get(569076), ConstantTable.Get(569080) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128041), (DbType)ConstantTable.Get(569084), ConstantTable.Get(569088) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128086), (DbType)ConstantTable.Get(569092), ConstantTable.Get(569096) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128139), (DbType)ConstantTable.Get(569100), ConstantTable.Get(569104) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128178), (DbType)ConstantTable.Get(569108), ConstantTable.Get(569112) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128231), (DbType)ConstantTable.Get(569116), ConstantTable.Get(569120) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128260), (DbType)ConstantTable.Get(569124), ConstantTable.Get(569128) != 0));
            // The StringTable ids for names are not in ascending order across the list; this one
            // falls between much larger ids. The ConstantTable ids, by contrast, keep their steady
            // step of eight per entry, so each entry's position is tracked by its constants, not
            // by its name id.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(1021666), (DbType)ConstantTable.Get(569132), ConstantTable.Get(569136) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128307), (DbType)ConstantTable.Get(569140), ConstantTable.Get(569144) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128332), (DbType)ConstantTable.Get(569148), ConstantTable.Get(569152) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128367), (DbType)ConstantTable.Get(569156), ConstantTable.Get(569160) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128394), (DbType)ConstantTable.Get(569164), ConstantTable.Get(569168) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128435), (DbType)ConstantTable.Get(569172), ConstantTable.Get(569176) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128476), (DbType)ConstantTable.Get(569180), ConstantTable.Get(569184) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128497), (DbType)ConstantTable.Get(569188), ConstantTable.Get(569192) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128526), (DbType)ConstantTable.Get(569196), ConstantTable.Get(569200) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128555), (DbType)ConstantTable.Get(569204), ConstantTable.Get(569208) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128588), (DbType)ConstantTable.Get(569212), ConstantTable.Get(569216) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128631), (DbType)ConstantTable.Get(569220), ConstantTable.Get(569224) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128682), (DbType)ConstantTable.Get(569228), ConstantTable.Get(569232) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128735), (DbType)ConstantTable.Get(569236), ConstantTable.Get(569240) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128774), (DbType)ConstantTable.Get(569244), ConstantTable.Get(569248) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128837), (DbType)ConstantTable.Get(569252), ConstantTable.Get(569256) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128866), (DbType)ConstantTable.Get(569260), ConstantTable.Get(569264) != 0));
            // Every entry in the list takes the same shape: one StringTable lookup for the name
            // and one ConstantTable pair for type and flag. Reordering lines changes only the
            // position of fields in FieldCollection, not the values each field receives.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128921), (DbType)ConstantTable.Get(569268), ConstantTable.Get(569272) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7128978), (DbType)ConstantTable.Get(569276), ConstantTable.Get(569280) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129055), (DbType)ConstantTable.Get(569284), ConstantTable.Get(569288) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129104), (DbType)ConstantTable.Get(569292), ConstantTable.Get(569296) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129155), (DbType)ConstantTable.Get(569300), ConstantTable.Get(569304) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129226), (DbType)ConstantTable.Get(569308), ConstantTable.Get(569312) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129285), (DbType)ConstantTable.Get(569316), ConstantTable.Get(569320) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129308), (DbType)ConstantTable.Get(569324), ConstantTable.Get(569328) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129331), (DbType)ConstantTable.Get(569332), ConstantTable.Get(569336) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129358), (DbType)ConstantTable.Get(569340), ConstantTable.Get(569344) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129391), (DbType)ConstantTable.Get(569348), ConstantTable.Get(569352) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(3171142), (DbType)ConstantTable.Get(569356), ConstantTable.Get(569360) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129436), (DbType)ConstantTable.Get(569364), ConstantTable.Get(569368) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129469), (DbType)ConstantTable.Get(569372), ConstantTable.Get(569376) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129504), (DbType)ConstantTable.Get(569380), ConstantTable.Get(569384) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129561), (DbType)ConstantTable.Get(569388), ConstantTable.Get(569392) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129604), (DbType)ConstantTable.Get(569396), ConstantTable.Get(569400) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129635), (DbType)ConstantTable.Get(569404), ConstantTable.Get(569408) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129664), (DbType)ConstantTable.Get(569412), ConstantTable.Get(569416) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129703), (DbType)ConstantTable.Get(569420), ConstantTable.Get(569424) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129758), (DbType)ConstantTable.Get(569428), ConstantTable.Get(569432) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7129803), (DbType)ConstantTable.Get(569436), ConstantTable.Get(569440) != 0));
            // These four entries draw their names from low StringTable ids. That does not change
            // how the entries are built: each still uses the next ConstantTable pair in sequence,
            // here 569444 and 569448.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(188217), (DbType)ConstantTable.Get(569444), ConstantTable.Get(569448) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(12172), (DbType)ConstantTable.Get(569452), ConstantTable.Get(569456) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(12435), (DbType)ConstantTable.Get(569460), ConstantTable.Get(569464) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(11982), (DbType)ConstantTable.Get(569468), ConstantTable.Get(569472) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141206), (DbType)ConstantTable.Get(569476), ConstantTable.Get(569480) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7127704), (DbType)ConstantTable.Get(569484), ConstantTable.Get(569488) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141233), (DbType)ConstantTable.Get(569492), ConstantTable.Get(569496) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141264), (DbType)ConstantTable.Get(569500), ConstantTable.Get(569504) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141287), (DbType)ConstantTable.Get(569508), ConstantTable.Get(569512) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141312), (DbType)ConstantTable.Get(569516), ConstantTable.Get(569520) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141337), (DbType)ConstantTable.Get(569524), ConstantTable.Get(569528) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141356), (DbType)ConstantTable.Get(569532), ConstantTable.Get(569536) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(12311), (DbType)ConstantTable.Get(569540), ConstantTable.Get(569544) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(402927), (DbType)ConstantTable.Get(569548), ConstantTable.Get(569552) != 0));
            // This is the last of the 73 entries, using ConstantTable ids 569556 and 569560.
            // FieldCollection keeps insertion order, so any code reading it by position sees the
            // fields in exactly the sequence of these calls.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(7141373), (DbType)ConstantTable.Get(569556), ConstantTable.Get(569560) != 0));
        }

        /// <summary>
        /// The body is empty and does not call base. Calling LoadOtherDm on this type therefore
        /// does nothing, and any base implementation is bypassed.
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        /// <summary>
        /// RefreshDm is likewise a no-op here. Refreshing an instance of this type leaves
        /// FieldCollection and any loaded data untouched unless other code acts on them.
        /// </summary>
        public override void RefreshDm()
        {
        }

        /// <summary>
        /// SetRole also has an empty body and does not call base, so nothing runs for this type
        /// when it is invoked.
        /// </summary>
        public override void SetRole()
        {
        }

    }
}
