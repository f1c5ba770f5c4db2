/*
 * Builds the field metadata list for this partial class by replacing FieldCollection with a new
 * list and filling it in a fixed order. First come 197 fixed entries. Each is obtained from
 * GARRERIAMain.FieldManager.GetFieldInfo with TableName, a value from WV.F, an integer from WV.L
 * cast to System.Data.DbType, and a boolean. Next comes one entry for each element of
 * ARR_LIST_COLUMN_TMP that the index loop visits, all built with the same type and flag argument
 * expressions. Last, ExcludedFieldList is assigned, and TableName and ARR_LIST_COLUMN_TMP must
 * already hold their intended values when LoadFields runs.
 */
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        /// <summary>
        /// Overrides the ObjectBase member without calling base.LoadFields, so for this class
        /// whatever the base version sets up is replaced rather than extended. It returns nothing
        /// and leaves its results in FieldCollection and ExcludedFieldList for later readers.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned before any entry is added, so a repeat call discards the
            // previous collection instead of appending a second copy of every field. Code still
            // holding a reference to the old list keeps seeing the old contents. If a later call
            // throws, FieldCollection stays as this new list and holds only the entries added
            // before the failure.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Argument shape shared by every fixed entry below: TableName, the value from WV.F in
            // the second position, an integer from WV.L cast to DbType, and a boolean that is true
            // whenever a second WV.L result is not zero. For example, a result of 0 gives false,
            // while 1 or -1 both give true. C# does not range-check an integer cast to an enum, so
            // a number matching no DbType member passes through as an undefined DbType value
            // instead of failing here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(7285), (global::System.Data.DbType)WV.L(241348), WV.L(241352) != 0));
            // Entries land in FieldCollection in the order these lines run, so this one sits at
            // index 1 after the entry above at index 0. Inserting or removing a line shifts the
            // index of every entry after it, including the ones the loop adds at the end.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(36984), (global::System.Data.DbType)WV.L(241356), WV.L(241360) != 0));
            // FieldManager is reached through GARRERIAMain again on every line, so its value at
            // call time is used. If it is null, the first fixed line throws
            // NullReferenceException, and FieldCollection is left as an empty list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(38149), (global::System.Data.DbType)WV.L(241364), WV.L(241368) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1247911), (global::System.Data.DbType)WV.L(241372), WV.L(241376) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(94610), (global::System.Data.DbType)WV.L(241380), WV.L(241384) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(36334), (global::System.Data.DbType)WV.L(241388), WV.L(241392) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(12172), (global::System.Data.DbType)WV.L(241396), WV.L(241400) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(375924), (global::System.Data.DbType)WV.L(241404), WV.L(241408) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(12238), (global::System.Data.DbType)WV.L(241412), WV.L(241416) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(12261), (global::System.Data.DbType)WV.L(241420), WV.L(241424) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(174735), (global::System.Data.DbType)WV.L(241428), WV.L(241432) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(79346), (global::System.Data.DbType)WV.L(241436), WV.L(241440) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(79365), (global::System.Data.DbType)WV.L(241444), WV.L(241448) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2984578), (global::System.Data.DbType)WV.L(241452), WV.L(241456) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(12311), (global::System.Data.DbType)WV.L(241460), WV.L(241464) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2984611), (global::System.Data.DbType)WV.L(241468), WV.L(241472) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2984632), (global::System.Data.DbType)WV.L(241476), WV.L(241480) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2984653), (global::System.Data.DbType)WV.L(241484), WV.L(241488) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484680), (global::System.Data.DbType)WV.L(241492), WV.L(241496) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484707), (global::System.Data.DbType)WV.L(241500), WV.L(241504) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484771), (global::System.Data.DbType)WV.L(241508), WV.L(241512) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484820), (global::System.Data.DbType)WV.L(241516), WV.L(241520) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484730), (global::System.Data.DbType)WV.L(241524), WV.L(241528) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484865), (global::System.Data.DbType)WV.L(241532), WV.L(241536) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045726), (global::System.Data.DbType)WV.L(241540), WV.L(241544) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045767), (global::System.Data.DbType)WV.L(241548), WV.L(241552) != 0));
            // List.Add does not look for duplicates. If two of these lines, or one of them and an
            // element of ARR_LIST_COLUMN_TMP, pass the same name, FieldCollection holds two
            // entries for it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485285), (global::System.Data.DbType)WV.L(241556), WV.L(241560) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045808), (global::System.Data.DbType)WV.L(241564), WV.L(241568) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045827), (global::System.Data.DbType)WV.L(241572), WV.L(241576) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045864), (global::System.Data.DbType)WV.L(241580), WV.L(241584) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045901), (global::System.Data.DbType)WV.L(241588), WV.L(241592) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045938), (global::System.Data.DbType)WV.L(241596), WV.L(241600) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3045975), (global::System.Data.DbType)WV.L(241604), WV.L(241608) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046012), (global::System.Data.DbType)WV.L(241612), WV.L(241616) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046049), (global::System.Data.DbType)WV.L(241620), WV.L(241624) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046086), (global::System.Data.DbType)WV.L(241628), WV.L(241632) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046123), (global::System.Data.DbType)WV.L(241636), WV.L(241640) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046160), (global::System.Data.DbType)WV.L(241644), WV.L(241648) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046197), (global::System.Data.DbType)WV.L(241652), WV.L(241656) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046234), (global::System.Data.DbType)WV.L(241660), WV.L(241664) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046271), (global::System.Data.DbType)WV.L(241668), WV.L(241672) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046310), (global::System.Data.DbType)WV.L(241676), WV.L(241680) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046349), (global::System.Data.DbType)WV.L(241684), WV.L(241688) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046388), (global::System.Data.DbType)WV.L(241692), WV.L(241696) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046425), (global::System.Data.DbType)WV.L(241700), WV.L(241704) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046448), (global::System.Data.DbType)WV.L(241708), WV.L(241712) != 0));
            // To add a field, insert one more Add line with its own WV.F and WV.L arguments. The
            // name, type and flag arguments travel together on one line, so moving a line moves
            // its type and flag along with its name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046471), (global::System.Data.DbType)WV.L(241716), WV.L(241720) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046494), (global::System.Data.DbType)WV.L(241724), WV.L(241728) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046517), (global::System.Data.DbType)WV.L(241732), WV.L(241736) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046540), (global::System.Data.DbType)WV.L(241740), WV.L(241744) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046563), (global::System.Data.DbType)WV.L(241748), WV.L(241752) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046586), (global::System.Data.DbType)WV.L(241756), WV.L(241760) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046609), (global::System.Data.DbType)WV.L(241764), WV.L(241768) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046632), (global::System.Data.DbType)WV.L(241772), WV.L(241776) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046655), (global::System.Data.DbType)WV.L(241780), WV.L(241784) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046678), (global::System.Data.DbType)WV.L(241788), WV.L(241792) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046701), (global::System.Data.DbType)WV.L(241796), WV.L(241800) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046726), (global::System.Data.DbType)WV.L(241804), WV.L(241808) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046751), (global::System.Data.DbType)WV.L(241812), WV.L(241816) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046776), (global::System.Data.DbType)WV.L(241820), WV.L(241824) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046799), (global::System.Data.DbType)WV.L(241828), WV.L(241832) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046828), (global::System.Data.DbType)WV.L(241836), WV.L(241840) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046857), (global::System.Data.DbType)WV.L(241844), WV.L(241848) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046886), (global::System.Data.DbType)WV.L(241852), WV.L(241856) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046915), (global::System.Data.DbType)WV.L(241860), WV.L(241864) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046944), (global::System.Data.DbType)WV.L(241868), WV.L(241872) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3046973), (global::System.Data.DbType)WV.L(241876), WV.L(241880) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047002), (global::System.Data.DbType)WV.L(241884), WV.L(241888) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047031), (global::System.Data.DbType)WV.L(241892), WV.L(241896) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047060), (global::System.Data.DbType)WV.L(241900), WV.L(241904) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047089), (global::System.Data.DbType)WV.L(241908), WV.L(241912) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047118), (global::System.Data.DbType)WV.L(241916), WV.L(241920) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047147), (global::System.Data.DbType)WV.L(241924), WV.L(241928) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047178), (global::System.Data.DbType)WV.L(241932), WV.L(241936) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047209), (global::System.Data.DbType)WV.L(241940), WV.L(241944) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047240), (global::System.Data.DbType)WV.L(241948), WV.L(241952) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047269), (global::System.Data.DbType)WV.L(241956), WV.L(241960) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047292), (global::System.Data.DbType)WV.L(241964), WV.L(241968) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047315), (global::System.Data.DbType)WV.L(241972), WV.L(241976) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047338), (global::System.Data.DbType)WV.L(241980), WV.L(241984) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047361), (global::System.Data.DbType)WV.L(241988), WV.L(241992) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047384), (global::System.Data.DbType)WV.L(241996), WV.L(242000) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047407), (global::System.Data.DbType)WV.L(242004), WV.L(242008) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047430), (global::System.Data.DbType)WV.L(242012), WV.L(242016) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047453), (global::System.Data.DbType)WV.L(242020), WV.L(242024) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047476), (global::System.Data.DbType)WV.L(242028), WV.L(242032) != 0));
            // C# evaluates the arguments left to right: the WV.F call, then the type WV.L call,
            // then the flag WV.L call, then GetFieldInfo. Only after GetFieldInfo returns is its
            // result added, so a throw anywhere in a line adds nothing for that line.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047499), (global::System.Data.DbType)WV.L(242036), WV.L(242040) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047522), (global::System.Data.DbType)WV.L(242044), WV.L(242048) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047545), (global::System.Data.DbType)WV.L(242052), WV.L(242056) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047570), (global::System.Data.DbType)WV.L(242060), WV.L(242064) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047595), (global::System.Data.DbType)WV.L(242068), WV.L(242072) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047620), (global::System.Data.DbType)WV.L(242076), WV.L(242080) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047643), (global::System.Data.DbType)WV.L(242084), WV.L(242088) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047670), (global::System.Data.DbType)WV.L(242092), WV.L(242096) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047697), (global::System.Data.DbType)WV.L(242100), WV.L(242104) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047724), (global::System.Data.DbType)WV.L(242108), WV.L(242112) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047751), (global::System.Data.DbType)WV.L(242116), WV.L(242120) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047778), (global::System.Data.DbType)WV.L(242124), WV.L(242128) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047805), (global::System.Data.DbType)WV.L(242132), WV.L(242136) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047832), (global::System.Data.DbType)WV.L(242140), WV.L(242144) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047859), (global::System.Data.DbType)WV.L(242148), WV.L(242152) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047886), (global::System.Data.DbType)WV.L(242156), WV.L(242160) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047913), (global::System.Data.DbType)WV.L(242164), WV.L(242168) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047940), (global::System.Data.DbType)WV.L(242172), WV.L(242176) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047967), (global::System.Data.DbType)WV.L(242180), WV.L(242184) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3047996), (global::System.Data.DbType)WV.L(242188), WV.L(242192) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3048025), (global::System.Data.DbType)WV.L(242196), WV.L(242200) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(3048054), (global::System.Data.DbType)WV.L(242204), WV.L(242208) != 0));
            // No condition guards any of the fixed lines, so these entries are added on every call
            // regardless of the object's data. The loop entries differ, because their number
            // depends on ARR_LIST_COLUMN_TMP.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034735), (global::System.Data.DbType)WV.L(242212), WV.L(242216) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034750), (global::System.Data.DbType)WV.L(242220), WV.L(242224) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034765), (global::System.Data.DbType)WV.L(242228), WV.L(242232) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034780), (global::System.Data.DbType)WV.L(242236), WV.L(242240) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034795), (global::System.Data.DbType)WV.L(242244), WV.L(242248) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034810), (global::System.Data.DbType)WV.L(242252), WV.L(242256) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034825), (global::System.Data.DbType)WV.L(242260), WV.L(242264) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034840), (global::System.Data.DbType)WV.L(242268), WV.L(242272) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034855), (global::System.Data.DbType)WV.L(242276), WV.L(242280) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485518), (global::System.Data.DbType)WV.L(242284), WV.L(242288) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485533), (global::System.Data.DbType)WV.L(242292), WV.L(242296) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485548), (global::System.Data.DbType)WV.L(242300), WV.L(242304) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485563), (global::System.Data.DbType)WV.L(242308), WV.L(242312) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485578), (global::System.Data.DbType)WV.L(242316), WV.L(242320) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485593), (global::System.Data.DbType)WV.L(242324), WV.L(242328) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485608), (global::System.Data.DbType)WV.L(242332), WV.L(242336) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485623), (global::System.Data.DbType)WV.L(242340), WV.L(242344) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485638), (global::System.Data.DbType)WV.L(242348), WV.L(242352) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485653), (global::System.Data.DbType)WV.L(242356), WV.L(242360) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485668), (global::System.Data.DbType)WV.L(242364), WV.L(242368) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485683), (global::System.Data.DbType)WV.L(242372), WV.L(242376) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485698), (global::System.Data.DbType)WV.L(242380), WV.L(242384) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485713), (global::System.Data.DbType)WV.L(242388), WV.L(242392) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485728), (global::System.Data.DbType)WV.L(242396), WV.L(242400) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485743), (global::System.Data.DbType)WV.L(242404), WV.L(242408) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485758), (global::System.Data.DbType)WV.L(242412), WV.L(242416) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485773), (global::System.Data.DbType)WV.L(242420), WV.L(242424) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485788), (global::System.Data.DbType)WV.L(242428), WV.L(242432) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485803), (global::System.Data.DbType)WV.L(242436), WV.L(242440) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485818), (global::System.Data.DbType)WV.L(242444), WV.L(242448) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485833), (global::System.Data.DbType)WV.L(242452), WV.L(242456) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485848), (global::System.Data.DbType)WV.L(242460), WV.L(242464) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485863), (global::System.Data.DbType)WV.L(242468), WV.L(242472) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485878), (global::System.Data.DbType)WV.L(242476), WV.L(242480) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485893), (global::System.Data.DbType)WV.L(242484), WV.L(242488) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2485908), (global::System.Data.DbType)WV.L(242492), WV.L(242496) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034482), (global::System.Data.DbType)WV.L(242500), WV.L(242504) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034493), (global::System.Data.DbType)WV.L(242508), WV.L(242512) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034504), (global::System.Data.DbType)WV.L(242516), WV.L(242520) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034515), (global::System.Data.DbType)WV.L(242524), WV.L(242528) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034526), (global::System.Data.DbType)WV.L(242532), WV.L(242536) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034592), (global::System.Data.DbType)WV.L(242540), WV.L(242544) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034603), (global::System.Data.DbType)WV.L(242548), WV.L(242552) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034614), (global::System.Data.DbType)WV.L(242556), WV.L(242560) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034625), (global::System.Data.DbType)WV.L(242564), WV.L(242568) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034636), (global::System.Data.DbType)WV.L(242572), WV.L(242576) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034647), (global::System.Data.DbType)WV.L(242580), WV.L(242584) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034658), (global::System.Data.DbType)WV.L(242588), WV.L(242592) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034669), (global::System.Data.DbType)WV.L(242596), WV.L(242600) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034680), (global::System.Data.DbType)WV.L(242604), WV.L(242608) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034691), (global::System.Data.DbType)WV.L(242612), WV.L(242616) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034702), (global::System.Data.DbType)WV.L(242620), WV.L(242624) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034713), (global::System.Data.DbType)WV.L(242628), WV.L(242632) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034724), (global::System.Data.DbType)WV.L(242636), WV.L(242640) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034537), (global::System.Data.DbType)WV.L(242644), WV.L(242648) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034548), (global::System.Data.DbType)WV.L(242652), WV.L(242656) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034559), (global::System.Data.DbType)WV.L(242660), WV.L(242664) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034570), (global::System.Data.DbType)WV.L(242668), WV.L(242672) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1034581), (global::System.Data.DbType)WV.L(242676), WV.L(242680) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2044294), (global::System.Data.DbType)WV.L(242684), WV.L(242688) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2044305), (global::System.Data.DbType)WV.L(242692), WV.L(242696) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2044316), (global::System.Data.DbType)WV.L(242700), WV.L(242704) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2044327), (global::System.Data.DbType)WV.L(242708), WV.L(242712) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487255), (global::System.Data.DbType)WV.L(242716), WV.L(242720) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487266), (global::System.Data.DbType)WV.L(242724), WV.L(242728) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487277), (global::System.Data.DbType)WV.L(242732), WV.L(242736) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487288), (global::System.Data.DbType)WV.L(242740), WV.L(242744) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487299), (global::System.Data.DbType)WV.L(242748), WV.L(242752) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487310), (global::System.Data.DbType)WV.L(242756), WV.L(242760) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487321), (global::System.Data.DbType)WV.L(242764), WV.L(242768) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487332), (global::System.Data.DbType)WV.L(242772), WV.L(242776) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487343), (global::System.Data.DbType)WV.L(242780), WV.L(242784) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487354), (global::System.Data.DbType)WV.L(242788), WV.L(242792) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487365), (global::System.Data.DbType)WV.L(242796), WV.L(242800) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487376), (global::System.Data.DbType)WV.L(242804), WV.L(242808) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487387), (global::System.Data.DbType)WV.L(242812), WV.L(242816) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487398), (global::System.Data.DbType)WV.L(242820), WV.L(242824) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487409), (global::System.Data.DbType)WV.L(242828), WV.L(242832) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487420), (global::System.Data.DbType)WV.L(242836), WV.L(242840) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487431), (global::System.Data.DbType)WV.L(242844), WV.L(242848) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2487442), (global::System.Data.DbType)WV.L(242852), WV.L(242856) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484619), (global::System.Data.DbType)WV.L(242860), WV.L(242864) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484636), (global::System.Data.DbType)WV.L(242868), WV.L(242872) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2484526), (global::System.Data.DbType)WV.L(242876), WV.L(242880) != 0));
            // The fixed entries always occupy indices 0 through 196 in the same order. Whatever
            // the loop adds begins at index 197.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(156569), (global::System.Data.DbType)WV.L(242884), WV.L(242888) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(1205188), (global::System.Data.DbType)WV.L(242892), WV.L(242896) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(36371), (global::System.Data.DbType)WV.L(242900), WV.L(242904) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(2488252), (global::System.Data.DbType)WV.L(242908), WV.L(242912) != 0));
            // Last fixed entry, at index 196, which makes it the 197th; the first loop entry, if
            // any, follows directly after it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, WV.F(38398), (global::System.Data.DbType)WV.L(242916), WV.L(242920) != 0));
            // Starts at the index given by the first WV.L value and advances by the step from the
            // other while the index is below ARR_LIST_COLUMN_TMP.Count, which is re-read on every
            // test. An empty list, or a start at or past Count, adds nothing, and the index
            // reaches Count only if the step is positive. With a start of 1 and a step of 2 over a
            // five-element list, for instance, indices 1 and 3 are visited and index 5 ends the
            // loop. If ARR_LIST_COLUMN_TMP is null, reading Count throws NullReferenceException
            // before any dynamic entry is added.
            for (int i = WV.L(242924); i < ARR_LIST_COLUMN_TMP.Count; i += WV.L(242936)) {
                // Unlike the fixed lines, the name comes from the list element at index i, and it
                // is passed to GetFieldInfo as it stands. The type and flag come from the same two
                // WV.L calls on every pass, so each dynamic entry is requested with identical type
                // and flag arguments.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], (global::System.Data.DbType)WV.L(242928), WV.L(242932) != 0));
            }
            // Assigned only after the collection is complete, as a single value from WV.F rather
            // than anything built from FieldCollection. LoadFields itself never reads it, and a
            // repeat call overwrites it with the result of the same expression.
            ExcludedFieldList = WV.F(3048081);
        }
    }
}
