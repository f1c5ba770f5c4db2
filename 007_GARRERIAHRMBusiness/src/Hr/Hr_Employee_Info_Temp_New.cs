/*
 * Loads, defaults, validates and assigns keys for rows of one table, handled through the
 * ObjectBase plumbing. The constructor builds the column metadata and then loads data. LoadOtherDm
 * and RefreshDm fill lookup tables into the shared DataSet. AddNew seeds new rows.
 * CheckBusinessRules normalizes and checks the first row, and it builds combined address text
 * through the Get_*_Name helpers. The static AutoCreateEmployeeId and AutoCreateEnrollNumber draw
 * numbers from keyed counters with GetPr_key, skip values that are already taken, and store the
 * next counter with SetPr_key inside the caller's transaction. Both roll that transaction back on
 * any exception.
 */
#region UsingDirective

using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using static GARRERIA.Base.Utilities.Functions;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// This class provides CRUD capability.
    /// * CRUD capability : - Create, Read, Update and Delete.
    /// </summary>
    public partial class Hr_Employee_Info_Temp_New : ObjectBase
    {
        #region ProtectedAttribute

        public string Employee_Id;
        /// <summary>
        /// Cached default status for new rows. The parameterless AddNew fills it from
        /// Hr_Default_Values only while it is null or empty, then reuses it for every later row. A
        /// caller can preset it to override the default without any database call.
        /// </summary>
        public string mStatus_default;
        /// <summary>
        /// Gates the age and digits-only checks in CheckBusinessRules. As a bool field it starts
        /// false, so those checks stay off until a caller sets it. Normalization, the duplicate
        /// check and address building run either way.
        /// </summary>
        public bool check_businessRule;
        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor receives the table name from StringTable, so TableName is set
        /// before LoadFields uses it. LoadFields runs first so that FieldCollection is already in
        /// place when LoadData runs.
        /// </summary>
        public Hr_Employee_Info_Temp_New(GARRERIAMain ftsmain)
            : base(ftsmain, StringTable.Get(5729652))
        {
            LoadFields();
            LoadData();
        }
        #endregion

        #region Load

        /// <summary>
        /// Each column is described by FieldManager.GetFieldInfo from the table name, a column key,
        /// a DbType cast from an integer constant, and a flag that is true for any nonzero constant
        /// and false for zero. Entries stay in the order of the Add calls.
        /// </summary>
        public override void LoadFields()
        {
            // Replacing the list rather than appending means that calling LoadFields again
            // rebuilds the metadata instead of duplicating every column.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // The column key used here is the same one that CheckExistEmployeeId binds the
            // employee ID parameter to and that AddNew seeds with the marker AutoCreateEmployeeId
            // tests.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(36984), (DbType)IntConstants.Get(465284), IntConstants.Get(465288) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(156623), (DbType)IntConstants.Get(465292), IntConstants.Get(465296) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(156644), (DbType)IntConstants.Get(465300), IntConstants.Get(465304) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38149), (DbType)IntConstants.Get(465308), IntConstants.Get(465312) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(32115), (DbType)IntConstants.Get(465316), IntConstants.Get(465320) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38176), (DbType)IntConstants.Get(465324), IntConstants.Get(465328) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1001605), (DbType)IntConstants.Get(465332), IntConstants.Get(465336) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(46051), (DbType)IntConstants.Get(465340), IntConstants.Get(465344) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247620), (DbType)IntConstants.Get(465348), IntConstants.Get(465352) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38183), (DbType)IntConstants.Get(465356), IntConstants.Get(465360) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38206), (DbType)IntConstants.Get(465364), IntConstants.Get(465368) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38245), (DbType)IntConstants.Get(465372), IntConstants.Get(465376) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38286), (DbType)IntConstants.Get(465380), IntConstants.Get(465384) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227573), (DbType)IntConstants.Get(465388), IntConstants.Get(465392) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227612), (DbType)IntConstants.Get(465396), IntConstants.Get(465400) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227653), (DbType)IntConstants.Get(465404), IntConstants.Get(465408) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1033046), (DbType)IntConstants.Get(465412), IntConstants.Get(465416) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1033075), (DbType)IntConstants.Get(465420), IntConstants.Get(465424) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1033120), (DbType)IntConstants.Get(465428), IntConstants.Get(465432) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1033167), (DbType)IntConstants.Get(465436), IntConstants.Get(465440) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(153987), (DbType)IntConstants.Get(465444), IntConstants.Get(465448) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3346111), (DbType)IntConstants.Get(465452), IntConstants.Get(465456) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227742), (DbType)IntConstants.Get(465460), IntConstants.Get(465464) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5694135), (DbType)IntConstants.Get(465468), IntConstants.Get(465472) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5694168), (DbType)IntConstants.Get(465476), IntConstants.Get(465480) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1224582), (DbType)IntConstants.Get(465484), IntConstants.Get(465488) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1224603), (DbType)IntConstants.Get(465492), IntConstants.Get(465496) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1224626), (DbType)IntConstants.Get(465500), IntConstants.Get(465504) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1210812), (DbType)IntConstants.Get(465508), IntConstants.Get(465512) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1210833), (DbType)IntConstants.Get(465516), IntConstants.Get(465520) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(312404), (DbType)IntConstants.Get(465524), IntConstants.Get(465528) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247911), (DbType)IntConstants.Get(465532), IntConstants.Get(465536) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(94610), (DbType)IntConstants.Get(465540), IntConstants.Get(465544) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5369291), (DbType)IntConstants.Get(465548), IntConstants.Get(465552) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5369308), (DbType)IntConstants.Get(465556), IntConstants.Get(465560) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1250217), (DbType)IntConstants.Get(465564), IntConstants.Get(465568) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459219), (DbType)IntConstants.Get(465572), IntConstants.Get(465576) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459262), (DbType)IntConstants.Get(465580), IntConstants.Get(465584) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1099060), (DbType)IntConstants.Get(465588), IntConstants.Get(465592) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38398), (DbType)IntConstants.Get(465596), IntConstants.Get(465600) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1099091), (DbType)IntConstants.Get(465604), IntConstants.Get(465608) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1760260), (DbType)IntConstants.Get(465612), IntConstants.Get(465616) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5694303), (DbType)IntConstants.Get(465620), IntConstants.Get(465624) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(271501), (DbType)IntConstants.Get(465628), IntConstants.Get(465632) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(500906), (DbType)IntConstants.Get(465636), IntConstants.Get(465640) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(12172), (DbType)IntConstants.Get(465644), IntConstants.Get(465648) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1644421), (DbType)IntConstants.Get(465652), IntConstants.Get(465656) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(331949), (DbType)IntConstants.Get(465660), IntConstants.Get(465664) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(374054), (DbType)IntConstants.Get(465668), IntConstants.Get(465672) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38328), (DbType)IntConstants.Get(465676), IntConstants.Get(465680) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(38365), (DbType)IntConstants.Get(465684), IntConstants.Get(465688) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2088316), (DbType)IntConstants.Get(465692), IntConstants.Get(465696) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2088355), (DbType)IntConstants.Get(465700), IntConstants.Get(465704) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2088394), (DbType)IntConstants.Get(465708), IntConstants.Get(465712) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(12435), (DbType)IntConstants.Get(465716), IntConstants.Get(465720) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1228360), (DbType)IntConstants.Get(465724), IntConstants.Get(465728) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1228389), (DbType)IntConstants.Get(465732), IntConstants.Get(465736) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3043422), (DbType)IntConstants.Get(465740), IntConstants.Get(465744) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247643), (DbType)IntConstants.Get(465748), IntConstants.Get(465752) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247690), (DbType)IntConstants.Get(465756), IntConstants.Get(465760) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227694), (DbType)IntConstants.Get(465764), IntConstants.Get(465768) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(961972), (DbType)IntConstants.Get(465772), IntConstants.Get(465776) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(961993), (DbType)IntConstants.Get(465780), IntConstants.Get(465784) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(962016), (DbType)IntConstants.Get(465788), IntConstants.Get(465792) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(962039), (DbType)IntConstants.Get(465796), IntConstants.Get(465800) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(962066), (DbType)IntConstants.Get(465804), IntConstants.Get(465808) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699843), (DbType)IntConstants.Get(465812), IntConstants.Get(465816) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227983), (DbType)IntConstants.Get(465820), IntConstants.Get(465824) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1228059), (DbType)IntConstants.Get(465828), IntConstants.Get(465832) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1228012), (DbType)IntConstants.Get(465836), IntConstants.Get(465840) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1228104), (DbType)IntConstants.Get(465844), IntConstants.Get(465848) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1227721), (DbType)IntConstants.Get(465852), IntConstants.Get(465856) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2088433), (DbType)IntConstants.Get(465860), IntConstants.Get(465864) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2488331), (DbType)IntConstants.Get(465868), IntConstants.Get(465872) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132584), (DbType)IntConstants.Get(465876), IntConstants.Get(465880) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132603), (DbType)IntConstants.Get(465884), IntConstants.Get(465888) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132628), (DbType)IntConstants.Get(465892), IntConstants.Get(465896) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132653), (DbType)IntConstants.Get(465900), IntConstants.Get(465904) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132711), (DbType)IntConstants.Get(465908), IntConstants.Get(465912) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132769), (DbType)IntConstants.Get(465916), IntConstants.Get(465920) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1132827), (DbType)IntConstants.Get(465924), IntConstants.Get(465928) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247963), (DbType)IntConstants.Get(465932), IntConstants.Get(465936) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1247982), (DbType)IntConstants.Get(465940), IntConstants.Get(465944) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1248007), (DbType)IntConstants.Get(465948), IntConstants.Get(465952) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1248032), (DbType)IntConstants.Get(465956), IntConstants.Get(465960) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1248059), (DbType)IntConstants.Get(465964), IntConstants.Get(465968) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1248086), (DbType)IntConstants.Get(465972), IntConstants.Get(465976) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1248113), (DbType)IntConstants.Get(465980), IntConstants.Get(465984) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699997), (DbType)IntConstants.Get(465988), IntConstants.Get(465992) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5700018), (DbType)IntConstants.Get(465996), IntConstants.Get(466000) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5700039), (DbType)IntConstants.Get(466004), IntConstants.Get(466008) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5700068), (DbType)IntConstants.Get(466012), IntConstants.Get(466016) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(95473), (DbType)IntConstants.Get(466020), IntConstants.Get(466024) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699708), (DbType)IntConstants.Get(466028), IntConstants.Get(466032) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5369518), (DbType)IntConstants.Get(466036), IntConstants.Get(466040) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699739), (DbType)IntConstants.Get(466044), IntConstants.Get(466048) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699772), (DbType)IntConstants.Get(466052), IntConstants.Get(466056) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459307), (DbType)IntConstants.Get(466060), IntConstants.Get(466064) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459346), (DbType)IntConstants.Get(466068), IntConstants.Get(466072) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459385), (DbType)IntConstants.Get(466076), IntConstants.Get(466080) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5459424), (DbType)IntConstants.Get(466084), IntConstants.Get(466088) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5699874), (DbType)IntConstants.Get(466092), IntConstants.Get(466096) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1001946), (DbType)IntConstants.Get(466100), IntConstants.Get(466104) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1001973), (DbType)IntConstants.Get(466108), IntConstants.Get(466112) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1002004), (DbType)IntConstants.Get(466116), IntConstants.Get(466120) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(3614889), (DbType)IntConstants.Get(466124), IntConstants.Get(466128) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(156569), (DbType)IntConstants.Get(466132), IntConstants.Get(466136) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1205188), (DbType)IntConstants.Get(466140), IntConstants.Get(466144) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(2267746), (DbType)IntConstants.Get(466148), IntConstants.Get(466152) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(7298), (DbType)IntConstants.Get(466156), IntConstants.Get(466160) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(79309), (DbType)IntConstants.Get(466164), IntConstants.Get(466168) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(84536), (DbType)IntConstants.Get(466172), IntConstants.Get(466176) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(215673), (DbType)IntConstants.Get(466180), IntConstants.Get(466184) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(7285), (DbType)IntConstants.Get(466188), IntConstants.Get(466192) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(11982), (DbType)IntConstants.Get(466196), IntConstants.Get(466200) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(405940), (DbType)IntConstants.Get(466204), IntConstants.Get(466208) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(1205215), (DbType)IntConstants.Get(466212), IntConstants.Get(466216) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(5597661), (DbType)IntConstants.Get(466220), IntConstants.Get(466224) != 0));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, StringTable.Get(215465), (DbType)IntConstants.Get(466228), IntConstants.Get(466232) != 0));
        }

        /// <summary>
        /// Kiểm tra mã nhân viên tồn tại
        /// </summary>
        /// <param name="pEmployee_ID">=> Mã nhân viên</param>
        /// <returns>tru/false</returns>
        public bool CheckExistEmployeeId(string pEmployee_ID)
        {
            // The SQL text is built from two fragments around TableName and a provider-specific
            // parameter name from BuildParameterName. This instance version therefore queries this
            // object's own table, unlike the static overload, which uses fixed text.
            string spName = StringTable.Get(5704125) + this.TableName + StringTable.Get(5704174) + GARRERIAMain.BuildParameterName(StringTable.Get(36984));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(spName);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(36984), (DbType)IntConstants.Get(466236), pEmployee_ID);
            object kq = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar yields null when no row comes back and DBNull when the first cell is
            // NULL. Both count as "not found", so only a non-null first value returns true.
            if (kq != null && kq != DBNull.Value)
                return true;
            return false;
        }

        /// <summary>
        /// Reacts to a single table key only. Any other name falls through and does nothing.
        /// </summary>
        public override void LoadOtherDm(string table_name)
        {
            if (table_name == StringTable.Get(1244137))
            {
                // The IndexOf guard loads the table once per DataSet. Later calls keep whatever
                // copy is already there, even if it is stale.
                if (DataSet.Tables.IndexOf(StringTable.Get(1244137)) < 0)
                {
                    string query = StringTable.Get(5703868);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, StringTable.Get(1244137));
                }
            }
        }

        /// <summary>
        /// Nothing is loaded when NoDanhmuc is set. Otherwise every lookup table is loaded only if
        /// the DataSet lacks it, using three loaders: LoadLocalizedTable with an extra argument and
        /// filter, LoadTableByFilter with a filter only, and LoadTableByCommand with a command
        /// text. Two distinct filter keys are passed, so the tables fall into two filtered groups.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                #region LoadData

                // Each guarded block follows the same pattern: skip when a table with that name
                // already exists, so tables shared with other objects on the same DataSet are not
                // reloaded.
                if (DataSet.Tables.IndexOf(StringTable.Get(1013915)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(1013915), StringTable.Get(1229105), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(157925)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(157925), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(1225516)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(1225516), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(1225495)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(1225495), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(5703459)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703459), StringTable.Get(5703492), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(5703559)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703559), StringTable.Get(5703596), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(5703671)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703671), StringTable.Get(5703700), StringTable.Get(13907));

                // This table comes from a command string rather than a plain filter. RefreshDm
                // reloads it with the same three arguments.
                if (DataSet.Tables.IndexOf(StringTable.Get(5659955)) < 0)
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(5659955), StringTable.Get(5660006), StringTable.Get(13907), StringTable.Get(5703747));

                if (DataSet.Tables.IndexOf(StringTable.Get(44936)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(44936), StringTable.Get(37454));

                if (DataSet.Tables.IndexOf(StringTable.Get(44973)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(44973), StringTable.Get(37454));

                if (DataSet.Tables.IndexOf(StringTable.Get(1232084)) < 0)
                    GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(1232084), StringTable.Get(37454));

                // Built from command text c. A one-column primary key is then set on the same
                // column key that Get_Communes_Name binds its ID parameter to, which lets
                // Rows.Find work on this table. The key is set only when this block does the
                // loading, so a copy loaded elsewhere keeps whatever key it had.
                if (DataSet.Tables.IndexOf(StringTable.Get(1136756)) < 0)
                {
                    string c = StringTable.Get(5729703);
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(1136756), StringTable.Get(5553), StringTable.Get(13907), c);
                    // The table is fetched again by name after loading, because LoadTableByCommand
                    // fills the DataSet and returns nothing here.
                    DataTable dtemInfo1 = DataSet.Tables[StringTable.Get(1136756)];
                    DataColumn[] key = new DataColumn[1];
                    key[0] = DataSet.Tables[StringTable.Get(1136756)].Columns[StringTable.Get(1224897)];
                    dtemInfo1.PrimaryKey = key;
                }

                // Loaded by command like the previous table, but no primary key is assigned, so
                // Rows.Find cannot be used on it unless the loader sets one.
                if (DataSet.Tables.IndexOf(StringTable.Get(1136779)) < 0)
                {
                    string c = StringTable.Get(5731627);
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(1136779), StringTable.Get(5553), StringTable.Get(13907), c);
                }

                // The last four tables all pass the same extra argument. Three of them use the
                // second filter key rather than the first.
                if (DataSet.Tables.IndexOf(StringTable.Get(157822)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(157822), StringTable.Get(5553), StringTable.Get(13907));

                if (DataSet.Tables.IndexOf(StringTable.Get(3545852)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(3545852), StringTable.Get(5553), StringTable.Get(37454));

                if (DataSet.Tables.IndexOf(StringTable.Get(418473)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(418473), StringTable.Get(5553), StringTable.Get(37454));

                if (DataSet.Tables.IndexOf(StringTable.Get(85242)) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(85242), StringTable.Get(5553), StringTable.Get(37454));

                #endregion
            }

        }

        /// <summary>
        /// Reloads eleven of the tables without the IndexOf guard and regardless of NoDanhmuc, so
        /// existing copies are refreshed. Four tables that LoadOtherDm loads with LoadTableByFilter
        /// are reloaded here with LoadLocalizedTable and an extra argument. The two command-loaded
        /// tables with text c and the last four localized tables are not refreshed, so the primary
        /// key set in LoadOtherDm is not disturbed.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(1013915), StringTable.Get(1229105), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(157925), StringTable.Get(326950), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(1225516), StringTable.Get(5704074), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(1225495), StringTable.Get(5111663), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703459), StringTable.Get(5703492), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703559), StringTable.Get(5703596), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(5703671), StringTable.Get(5703700), StringTable.Get(13907));
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(5659955), StringTable.Get(5660006), StringTable.Get(13907), StringTable.Get(5703747));
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(44936), StringTable.Get(37454));
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(44973), StringTable.Get(37454));
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(1232084), StringTable.Get(5553), StringTable.Get(37454));
        }


        #endregion

        #region Methodss

        /// <summary>
        /// Starts from the base row and fills defaults. The first column gets the marker value that
        /// AutoCreateEmployeeId compares against to decide that a fresh ID must be generated, so a
        /// row left with it is numbered at save time.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[StringTable.Get(36984)] = StringTable.Get(1386514);
            // New rows start as approved and with the status default cached in mStatus_default.
            row[StringTable.Get(1760260)] = Hr_Employee_Accept_Status.Approved;
            if (string.IsNullOrEmpty(mStatus_default)) mStatus_default = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
            row[StringTable.Get(38328)] = mStatus_default;
            // Both timestamps use the local clock via DateTime.Now, not the server time that
            // CheckBusinessRules fetches for its age check.
            row[StringTable.Get(156569)] = DateTime.Now;
            row[StringTable.Get(1205188)] = GARRERIAMain.UserInfo.Local_network;
            row[StringTable.Get(215465)] = DateTime.Now;
            row[StringTable.Get(1205215)] = GARRERIAMain.UserInfo.Local_network;
            // Marks the row as added. The copying overload marks rows as modified instead, so the
            // two paths can be told apart downstream.
            row[StringTable.Get(2267746)] = Status_Row_State.Added;
            row[StringTable.Get(405940)] = GARRERIAMain.UserInfo.UserID;
            // The transaction status comes from the job-offer module's DRAFT constant, and the
            // next column gets a fixed string. The copying overload sets both the same way.
            row[StringTable.Get(79309)] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            row[StringTable.Get(7298)] = StringTable.Get(4476188);
            return row;
        }

        /// <summary>
        /// Copies an existing row through base.AddNew(row) and then overwrites the audit, state and
        /// ownership columns. Unlike the parameterless overload, it leaves the ID, approval and
        /// status columns as the copy produced them, so a copied row keeps its source's ID rather
        /// than the marker.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow dr = base.AddNew(row);

            // A new Guid per call gives every copied row a distinct value in this column, even
            // when many rows are copied from one source.
            dr[StringTable.Get(7285)] = Guid.NewGuid();
            dr[StringTable.Get(215465)] = DateTime.Now;
            dr[StringTable.Get(156569)] = DateTime.Now;
            dr[StringTable.Get(1205188)] = GARRERIAMain.UserInfo.Local_network;
            dr[StringTable.Get(215465)] = DateTime.Now;
            dr[StringTable.Get(1205215)] = GARRERIAMain.UserInfo.Local_network;
            dr[StringTable.Get(405940)] = GARRERIAMain.UserInfo.UserID;
            dr[StringTable.Get(2267746)] = Status_Row_State.Modifiled;
            dr[StringTable.Get(79309)] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
            dr[StringTable.Get(7298)] = StringTable.Get(4476188);
            // Two columns receive UserInfo.UserID here, while the parameterless AddNew sets only
            // one of them. The last column is cleared to an empty string rather than copied.
            dr[StringTable.Get(11982)] = GARRERIAMain.UserInfo.UserID;
            dr[StringTable.Get(5597661)] = string.Empty;
            return dr;
        }

        /// <summary>
        /// Exactly one of the two permission fields is assigned, chosen by IsCheckSecurityNew. The
        /// other keeps whatever value it already had.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_TEMP_NEW;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_NEW;
            }
        }

        /// <summary>
        /// Works only on Rows[0] of DataTable, so an empty table makes the indexer throw and rows
        /// beyond the first are not checked. The order is: base rules, name normalization,
        /// stripping, defaults, EndEdit, duplicate identity check, derived year and level code,
        /// optional checks gated by check_businessRule, date truncation, then address composition.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // private rule
            base.CheckBusinessRules();

            // Both system variables go through Convert. A value that cannot convert to bool or int
            // throws before any row change is made.
            bool bCapitalizeFullName = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1243143)));
            int nYear = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1243180)));
            // The age cutoff uses the server's clock rather than the client's, so a wrong client
            // clock cannot shift it.
            DateTime dCurrentDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            int m_intRow = 0;
            DataRow drFound = null;

            DataRow nRow = this.DataTable.Rows[m_intRow];
            // These audit stamps are rewritten on every validation, overwriting the values AddNew
            // set.
            nRow[StringTable.Get(156569)] = DateTime.Now;
            nRow[StringTable.Get(1205215)] = GARRERIAMain.UserInfo.Local_network;


            // When the flag is on, one customer value only trims the two name columns. Every other
            // customer also passes them through Functions.CorrectFullName.
            if (bCapitalizeFullName)
            {
                if ((int)this.GARRERIAMain.Customer == IntConstants.Get(466332))
                {
                    nRow[StringTable.Get(38149)] = nRow[StringTable.Get(38149)].ToString().Trim();
                    nRow[StringTable.Get(46051)] = nRow[StringTable.Get(46051)].ToString().Trim();
                }
                else
                {
                    nRow[StringTable.Get(38149)] = Functions.CorrectFullName(nRow[StringTable.Get(38149)].ToString().Trim());
                    nRow[StringTable.Get(46051)] = Functions.CorrectFullName(nRow[StringTable.Get(46051)].ToString().Trim());
                }
            }


            // Splitting reads the name column after normalization, so the two derived columns
            // always match the corrected full name. Moving this above the capitalization block
            // would split the raw text.
            string strName = nRow[StringTable.Get(38149)].ToString();
            string strFirstName = string.Empty;
            string strLastName = string.Empty;
            Functions.Split_First_Last_Name(strName, out strFirstName, out strLastName);

            nRow[StringTable.Get(156623)] = strFirstName;
            nRow[StringTable.Get(156644)] = strLastName;

            // Removes every occurrence of the StringTable.Get(5021) string from three columns
            // before they are used. The identity column is compared in the duplicate check after
            // stripping, and the other two are digit-checked after stripping, so the removed text
            // never causes a non-digit failure.
            nRow[StringTable.Get(38183)] = nRow[StringTable.Get(38183)].ToString().Replace(StringTable.Get(5021), "");
            nRow[StringTable.Get(1250217)] = nRow[StringTable.Get(1250217)].ToString().Replace(StringTable.Get(5021), "");
            nRow[StringTable.Get(1033046)] = nRow[StringTable.Get(1033046)].ToString().Replace(StringTable.Get(5021), "");

            // ToString on DBNull yields an empty string, so a NULL counts as empty here. Each of
            // the three columns then takes the first column's value. A row still holding the
            // AddNew marker copies the marker.
            if (nRow[StringTable.Get(1001946)].ToString() == string.Empty)
            {
                nRow[StringTable.Get(1001946)] = nRow[StringTable.Get(36984)];
            }

            if (nRow[StringTable.Get(1001973)].ToString() == string.Empty)
            {
                nRow[StringTable.Get(1001973)] = nRow[StringTable.Get(36984)];
            }

            if (nRow[StringTable.Get(1002004)].ToString() == string.Empty)
            {
                nRow[StringTable.Get(1002004)] = nRow[StringTable.Get(36984)];
            }

            // Commits the normalization edits before the checks. An exception thrown below
            // therefore leaves these changes already applied to the row.
            nRow.EndEdit();

            // Business Rules

            if (nRow[StringTable.Get(38183)].ToString() != string.Empty)
            {
                //kiem tra trung mã nhan dang
                if (this.Check_Identity_No_Duplycate(nRow[StringTable.Get(36984)].ToString(), nRow[StringTable.Get(38183)].ToString(), out drFound))
                {
                    // Check_Identity_No_Duplycate may return the caller's own row when it falls
                    // back to the database, because that query filters by identity value alone.
                    // This comparison of the first column therefore raises an error only when the
                    // match belongs to a different record.
                    if (drFound[StringTable.Get(36984)].ToString() != nRow[StringTable.Get(36984)].ToString())
                    {
                        // The message joins eight parts with no extra separators: localized text,
                        // a fixed string, this row's ID, a separator, a column of the found row
                        // taken by position, another separator, a second localized text, and the
                        // identity value. The position index comes from IntConstants.
                        string[] messageParts = new string[8];
                        messageParts[0] = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1773615), StringTable.Get(1773640));
                        messageParts[1] = StringTable.Get(458628);
                        messageParts[2] = nRow[StringTable.Get(36984)].ToString();
                        messageParts[3] = StringTable.Get(6630);
                        messageParts[4] = drFound[IntConstants.Get(466360)].ToString();
                        messageParts[5] = StringTable.Get(5021);
                        messageParts[6] = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1243612), StringTable.Get(5703232));
                        messageParts[7] = nRow[StringTable.Get(38183)].ToString();
                        string message = string.Concat(messageParts);
                        // The error key passed to GARRERIAException is the same key used to look
                        // up the second localized text in the message.
                        throw new GARRERIAException(null, StringTable.Get(1243612), TableName, message, IntConstants.Get(466376));
                    }
                }
            }

            // DateTime.TryParse of the cell's ToString uses the current culture in both
            // directions, so a stored DateTime round-trips. Unparsable text leaves the derived
            // year column unchanged instead of throwing.
            if (nRow[StringTable.Get(38176)] != null && nRow[StringTable.Get(38176)] != DBNull.Value)
            {
                DateTime dtTemp;
                if (DateTime.TryParse(nRow[StringTable.Get(38176)].ToString(), out dtTemp))
                {
                    nRow[StringTable.Get(1227721)] = dtTemp.Year;
                    nRow.EndEdit();
                }
            }

            // Runs only if some loader has already placed this table in the DataSet with exactly
            // one primary key column, since Rows.Find needs a key. The table is not among those
            // loaded in this class. The found row's code is copied only when it is non-empty and
            // differs, which avoids needless edits.
            if (this.DataSet.Tables[StringTable.Get(31283)] != null && this.DataSet.Tables[StringTable.Get(31283)].PrimaryKey.Length == 1)
            {
                DataRow drLevel = this.DataSet.Tables[StringTable.Get(31283)].Rows.Find(nRow[StringTable.Get(95473)].ToString());
                if (drLevel != null)
                {
                    // This column key is also the hashtable key that AutoCreateEmployeeId reads as
                    // groupPositionCode, so keeping it in sync here affects the generated ID
                    // prefix.
                    string ID = drLevel[StringTable.Get(12172)].ToString();
                    if (ID != string.Empty)
                        if (ID != nRow[StringTable.Get(12172)].ToString())
                        {
                            nRow[StringTable.Get(12172)] = ID;
                            nRow.EndEdit();
                        }
                }
            }

            // The next checks run only when check_businessRule is true and stop validation with an
            // exception on the first failure.
            if (check_businessRule)
            {

                #region Cac thong tin phai nhap

                if (nRow[StringTable.Get(38176)].ToString() != string.Empty)
                {
                    DateTime dold = DateTime.Today;

                    //so tuoi tinh tu ngay hien tai den ngay sinh phai lon hon so tuoi quy dinh
                    try
                    {
                        // The cutoff is the server date moved back nYear years. On a leap day the
                        // target year may have no 29 February, so the constructor throws
                        // ArgumentOutOfRangeException, and the catch retries with the previous
                        // day, giving the 28th.
                        dold = new DateTime(dCurrentDate.Year - nYear, dCurrentDate.Month, dCurrentDate.Day);
                    }
                    catch
                    {
                        dold = new DateTime(dCurrentDate.Year - nYear, dCurrentDate.Month, dCurrentDate.Day - 1);
                    }

                    // Convert.ToDateTime throws if the text cannot be parsed, even though the
                    // emptiness test passed. With nYear = 18, a birthdate one day after the cutoff
                    // is rejected, while one exactly on the cutoff passes, because only CompareTo
                    // < 0 throws.
                    DateTime dBirthdate = System.Convert.ToDateTime(nRow[StringTable.Get(38176)]);
                    if (dold.CompareTo(dBirthdate) < 0)
                        throw new GARRERIAException(null, StringTable.Get(1243276), TableName, StringTable.Get(38176), IntConstants.Get(466392));
                }


                if (nRow[StringTable.Get(1250217)].ToString() != string.Empty)
                {
                    // IsNumber accepts only digit characters. The stripping step above has already
                    // removed the StringTable.Get(5021) string, so such characters do not fail
                    // this test.
                    if (!IsNumber(nRow[StringTable.Get(1250217)].ToString()))
                        throw new GARRERIAException(null, StringTable.Get(5703277), TableName, StringTable.Get(1250217), IntConstants.Get(466396));
                }


                if (nRow[StringTable.Get(1033046)].ToString() != string.Empty)
                {
                    if (!IsNumber(nRow[StringTable.Get(1033046)].ToString()))
                        throw new GARRERIAException(null, StringTable.Get(5703340), TableName, StringTable.Get(1033046), IntConstants.Get(466400));
                }
                #endregion

            }

            // Runs regardless of check_businessRule, so this column must always hold a convertible
            // value. DBNull makes Convert.ToDateTime throw.
            DateTime dt = Convert.ToDateTime(nRow[StringTable.Get(38398)]);
            dt = dt.Date;

            // Writes back only when the stored value carries a time part. A value already at
            // midnight is left alone and causes no extra edit.
            if (dt.CompareTo(Convert.ToDateTime(nRow[StringTable.Get(38398)])) != 0)
            {
                nRow[StringTable.Get(38398)] = Convert.ToDateTime(nRow[StringTable.Get(38398)]).Date;
                nRow.EndEdit();
            }

            // A reused split buffer. Each level overwrites it, and only a[1] is read after a
            // length check.
            string[] a = new string[0];

            string sPERMANENT_ADD = string.Empty;
            string sTEMPORARY_ADD = string.Empty;

            // Builds two strings from the first address group. The first starts with the
            // house-level column, trimmed and followed by the StringTable.Get(6630) separator. The
            // second starts empty. Commune, district and province text is then appended to both.
            // If the house-level column is only whitespace, the first string keeps that untrimmed
            // raw text.
            sPERMANENT_ADD = nRow[StringTable.Get(1132827)].ToString();

            if (nRow[StringTable.Get(1132827)].ToString().Trim() != string.Empty)
            {
                sPERMANENT_ADD = nRow[StringTable.Get(1132827)].ToString().Trim() + StringTable.Get(6630);
            }

            if (nRow[StringTable.Get(1132769)].ToString().Trim() != string.Empty)
            {
                // Each Get_*_Name helper returns the stored name, the StringTable.Get(298275)
                // separator, then the adjusted text. Splitting on that separator makes a[1] the
                // adjusted part. A split with fewer than two parts adds nothing for that level.
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_Communes_Name(nRow[StringTable.Get(1132769)].ToString().Trim()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1] + StringTable.Get(6630);
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1] + StringTable.Get(6630);
                }
            }


            if (nRow[StringTable.Get(1132711)].ToString().Trim() != string.Empty)
            {
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_District_Name(nRow[StringTable.Get(1132711)].ToString().Trim()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1] + StringTable.Get(6630);
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1] + StringTable.Get(6630);
                }
            }

            if (nRow[StringTable.Get(1132653)].ToString().Trim() != string.Empty)
            {
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_Provinces_Name(nRow[StringTable.Get(1132653)].ToString().Trim()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    // The province is the last piece, so no trailing separator is added. With
                    // separator S, the first string reads house + S + commune + S + district + S +
                    // province.
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1];
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1];
                }
            }

            // The target columns are written only when the built text is longer than the
            // configured thresholds. Otherwise they keep their previous values rather than being
            // cleared.
            if (sPERMANENT_ADD.Length > IntConstants.Get(466444))
            {
                nRow[StringTable.Get(1132584)] = sPERMANENT_ADD;
            }
            if (sTEMPORARY_ADD.Length > IntConstants.Get(466448))
            {
                nRow[StringTable.Get(1132603)] = sTEMPORARY_ADD;
            }

            // Repeats the composition for the second address group into two other columns. Here
            // the province column is tested and passed without Trim, unlike the first group.
            sPERMANENT_ADD = nRow[StringTable.Get(1248113)].ToString();
            sTEMPORARY_ADD = string.Empty;
            if (nRow[StringTable.Get(1248113)].ToString().Trim() != string.Empty)
            {
                sPERMANENT_ADD = nRow[StringTable.Get(1248113)].ToString().Trim() + StringTable.Get(6630);
            }
            if (nRow[StringTable.Get(1248086)].ToString().Trim() != string.Empty)
            {
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_Communes_Name(nRow[StringTable.Get(1248086)].ToString().Trim()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1] + StringTable.Get(6630);
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1] + StringTable.Get(6630);
                }
            }


            if (nRow[StringTable.Get(1248059)].ToString().Trim() != string.Empty)
            {
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_District_Name(nRow[StringTable.Get(1248059)].ToString().Trim()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1] + StringTable.Get(6630);
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1] + StringTable.Get(6630);
                }
            }

            if (nRow[StringTable.Get(1248032)].ToString() != string.Empty)
            {
                a = GARRERIA.Base.Utilities.Functions.ParseStringbySymbol(Get_Provinces_Name(nRow[StringTable.Get(1248032)].ToString()), StringTable.Get(298275));
                if (a.Length > 1)
                {
                    sPERMANENT_ADD = sPERMANENT_ADD + a[1];
                    sTEMPORARY_ADD = sTEMPORARY_ADD + a[1];
                }
            }

            if (sPERMANENT_ADD.Length > IntConstants.Get(466488))
            {
                nRow[StringTable.Get(1247963)] = sPERMANENT_ADD;
            }
            if (sTEMPORARY_ADD.Length > IntConstants.Get(466492))
            {
                nRow[StringTable.Get(1247982)] = sTEMPORARY_ADD;
            }


        }

        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pPROVINCES_ID"></param>
        /// <returns></returns>
        public string Get_Provinces_Name(string pPROVINCES_ID)
        {
            // Looks up one name by ID through a parameterized query. The result is the raw name,
            // the StringTable.Get(298275) separator, then the ConvertStringVNtoEN form with a
            // fixed suffix. No match returns an empty string. Trim on a null ID throws
            // NullReferenceException, but CheckBusinessRules always passes a ToString result.
            string query = StringTable.Get(1247428) + GARRERIAMain.BuildParameterName(StringTable.Get(961993));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(961993), (DbType)IntConstants.Get(466496), pPROVINCES_ID.Trim());
            object kq = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(kq.ToString());
                temp = temp + StringTable.Get(5732873);
                return kq.ToString() + StringTable.Get(298275) + temp;
            }
            return string.Empty;
        }


        /// <summary>
        /// Kiem tra xem chuoi co phai la so khong
        /// </summary>
        /// <param name="pValue"></param>
        /// <returns></returns>
        public bool IsNumber(string pValue)
        {
            // An empty string returns true because the loop never runs, so callers test emptiness
            // first. Char.IsDigit accepts any Unicode decimal digit, not only ASCII 0 to 9. A null
            // argument throws.
            foreach (Char c in pValue)
            {
                if (!Char.IsDigit(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pCommunes_Id"></param>
        /// <returns></returns>
        public string Get_Communes_Name(string pCommunes_Id)
        {
            // After ConvertStringVNtoEN, the text is upper-cased only for the prefix test. The
            // first matching prefix has a fixed number of characters removed and a suffix
            // appended. The raw database name is kept unchanged before the separator, so callers
            // splitting on it read only the adjusted form.
            string query = StringTable.Get(1247166) + GARRERIAMain.BuildParameterName(StringTable.Get(1224897));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1224897), (DbType)IntConstants.Get(466516), pCommunes_Id.Trim());
            object kq = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(kq.ToString());
                if (temp.ToUpper().StartsWith(StringTable.Get(5732892)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466524));
                    temp = temp + StringTable.Get(5732897);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5732916)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466532));
                    temp = temp + StringTable.Get(5732897);
                }
                return kq.ToString() + StringTable.Get(298275) + temp;
            }
            return string.Empty;
        }

        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pDistrict_Id"></param>
        /// <returns></returns>
        public string Get_District_Name(string pDistrict_Id)
        {
            // Tests seven prefixes in order, and only the first match applies, so reordering them
            // changes results if one prefix starts another. One branch prepends its text instead
            // of appending it. Text with no matching prefix passes through converted but otherwise
            // unchanged.
            string query = StringTable.Get(1247296) + GARRERIAMain.BuildParameterName(StringTable.Get(1224920));
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1224920), (DbType)IntConstants.Get(466536), pDistrict_Id.Trim());
            object kq = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                string temp = Functions.ConvertStringVNtoEN(kq.ToString());
                if (temp.ToUpper().StartsWith(StringTable.Get(5732929)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466544));
                    temp = temp + StringTable.Get(5732934);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5732953)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466552));
                    temp = temp + StringTable.Get(5732934);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5732958)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466560));
                    temp = StringTable.Get(5732967) + temp;
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5732986)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466568));
                    temp = temp + StringTable.Get(5732934);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5714198)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466576));
                    temp = temp + StringTable.Get(5732997);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5733008)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466584));
                    temp = temp + StringTable.Get(5732997);
                }
                else if (temp.ToUpper().StartsWith(StringTable.Get(5733027)))
                {
                    temp = temp.Remove(0, IntConstants.Get(466592));
                    temp = temp + StringTable.Get(5733040);
                }

                return kq.ToString() + StringTable.Get(298275) + temp;
            }
            return string.Empty;
        }

        /// <summary>
        /// Kiem tra mã số nhận dạng dã tồn tại chua, neu tồn tại trả về 1 dòng dữ liệu
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="pIDENTITY_NO"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool Check_Identity_No_Duplycate(string employee_id, string pIDENTITY_NO, out DataRow dr)
        {
            // When the system variable is false, the check is off: dr is null and the result is
            // false. This lets CheckBusinessRules skip the duplicate error entirely.
            if (!Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1355441))))
            {
                dr = null;
                return false;
            }

            // With rows loaded locally, only those rows are searched and the database is not
            // consulted. Deleted rows, rows with the same trimmed first-column value and rows with
            // a blank identity are skipped. The arguments are compared exactly as given, while row
            // values are trimmed.
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        if (row[StringTable.Get(36984)].ToString().Trim() != employee_id)
                            if (row[StringTable.Get(38183)].ToString().Trim() != string.Empty)
                                if (row[StringTable.Get(38183)].ToString().Trim() == pIDENTITY_NO)
                                {
                                    try
                                    {
                                        dr = row;
                                        return true;
                                    }
                                    catch
                                    {
                                    }
                                }
                }
                dr = null;
                return false;
            }
            else
            {
                // With no local rows, the database is queried by identity value alone, and the
                // result is loaded into a separately named table. The first returned row may be
                // the caller's own record, which CheckBusinessRules then filters out by comparing
                // IDs.
                string getData = StringTable.Get(5704720) + this.GARRERIAMain.BuildParameterName(StringTable.Get(38183));
                DbCommand cmdGetData = this.GARRERIAMain.DbMain.GetSqlStringCommand(getData);
                this.GARRERIAMain.DbMain.AddInParameter(cmdGetData, StringTable.Get(38183), (DbType)IntConstants.Get(466616), pIDENTITY_NO);
                DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmdGetData, StringTable.Get(5704282));
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                    return true;
                }
                dr = null;
                return false;
            }
        }

        /// <summary>
        ///  Tao ma nhan vien tu dong theo dinh dang
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tran"></param>
        /// <param name="hashtable"></param>
        /// <param name="date_contract"></param>
        /// <param name="table_sys_key"></param>
        /// <param name="employee_Id"></param>
        /// <param name="intEmployeeId"></param>
        /// <returns></returns>
        public static string AutoCreateEmployeeId(GARRERIAMain garreriaMain, DbTransaction tran, Hashtable hashtable, DateTime date_contract, ref string table_sys_key, ref string employee_Id, ref decimal intEmployeeId)
        {
            // Returns an error message, or an empty string on success. Results come back through
            // the ref parameters. The hashtable must hold all three keys, because a missing one
            // makes ToString on null throw, which the catch turns into a rollback and a message.
            // intEmployeeId starts at 1 and stays 1 when an explicit ID is kept.
            string errMsg = string.Empty;
            try
            {
                intEmployeeId = 1;
                string autoId = string.Empty;

                string numberFormat = garreriaMain.SystemVars.GetSystemVar(StringTable.Get(1204964)).ToString();

                string format = garreriaMain.SystemVars.GetSystemVar(StringTable.Get(5712555)).ToString();

                string groupPositionCode = hashtable[StringTable.Get(12172)].ToString();

                string positionCode = hashtable[StringTable.Get(36334)].ToString();

                string groupPositionId = hashtable[StringTable.Get(12238)].ToString();

                // One customer value uses a fixed format only for one group code and otherwise an
                // empty prefix. A second customer value takes the format from
                // Dm_Position.GetGroupPositionId and returns a localized error without rolling
                // back when none is found. Every other customer expands tokens in the configured
                // format.
                if ((int)(garreriaMain.Customer) == IntConstants.Get(466636))
                {
                    if (groupPositionCode == StringTable.Get(233402))
                    {
                        format = StringTable.Get(5712602);
                        table_sys_key += StringTable.Get(5712602);
                    }

                    else
                        format = string.Empty;
                }

                else

                if ((int)(garreriaMain.Customer) == IntConstants.Get(466640))
                {
                    // Appending the returned value to table_sys_key keeps a separate counter for
                    // each group.
                    string groupPositionIdFree = GARRERIA.ShareBusiness.HR.Dm_Position.GetGroupPositionId(garreriaMain, groupPositionId);
                    if (groupPositionIdFree == string.Empty)
                    {
                        errMsg = garreriaMain.ResourceManager.GetLocalizedText(StringTable.Get(5712689), StringTable.Get(5712732));
                        return errMsg;
                    }
                    else
                    {
                        format = groupPositionIdFree;
                        table_sys_key += groupPositionIdFree;
                    }

                }
                else
                {
                    // Tokens are tested on the upper-cased format and replaced in this fixed order
                    // on the already-modified string. Most matches also append their text to
                    // table_sys_key, so the counter is keyed per period or code. The three tokens
                    // handled after the combined day-month-year one change the format without
                    // extending the key.
                    if (format.ToUpper().IndexOf(StringTable.Get(5713836)) > -1)
                    {
                        string sDay = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5713836), sDay);
                        table_sys_key += sDay;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713845)) > -1)
                    {
                        string sMonth = date_contract.ToString(StringTable.Get(4207817));
                        format = format.Replace(StringTable.Get(5713845), sMonth);
                        table_sys_key += sMonth;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713858)) > -1)
                    {
                        string sYear = date_contract.ToString(StringTable.Get(3586913));
                        format = format.Replace(StringTable.Get(5713858), sYear);
                        table_sys_key += sYear;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713867)) > -1)
                    {
                        string FullYear = date_contract.ToString(StringTable.Get(213545));
                        format = format.Replace(StringTable.Get(5713867), FullYear);
                        table_sys_key += FullYear;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713876)) > -1)
                    {
                        string YM = date_contract.ToString(StringTable.Get(3586913));
                        string MY = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5713876), YM + MY);
                        table_sys_key += MY;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5712789)) > -1)
                    {
                        string MD = date_contract.ToString(StringTable.Get(3586913));
                        string DM = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5712789), DM + MD);
                        table_sys_key += DM;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713889)) > -1)
                    {
                        string DY = date_contract.ToString(StringTable.Get(3586913));
                        string YD = date_contract.ToString(StringTable.Get(4207817));
                        format = format.Replace(StringTable.Get(5713889), YD + DY);
                        table_sys_key += YD;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713906)) > -1)
                    {
                        string FY = date_contract.ToString(StringTable.Get(213545));
                        string DM = date_contract.ToString(StringTable.Get(3586913));
                        string MD = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5713906), MD + DM + FY);
                        table_sys_key += MD;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713923)) > -1)
                    {
                        string MY = date_contract.ToString(StringTable.Get(3586913));
                        string YM = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5713923), MY + YM);
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713936)) > -1)
                    {
                        string YM = date_contract.ToString(StringTable.Get(3586913));
                        string MY = date_contract.ToString(StringTable.Get(3586918));
                        format = format.Replace(StringTable.Get(5713936), MY + YM);
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5713949)) > -1)
                    {
                        string YM = date_contract.ToString(StringTable.Get(3586913));
                        string MY = date_contract.ToString(StringTable.Get(4207817));
                        format = format.Replace(StringTable.Get(5713949), MY + YM);
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5714004)) > -1)
                    {
                        format = format.Replace(StringTable.Get(5714004), groupPositionCode);
                        table_sys_key += groupPositionCode;
                    }
                    if (format.ToUpper().IndexOf(StringTable.Get(5714015)) > -1)
                    {
                        format = format.Replace(StringTable.Get(5714015), positionCode);
                        table_sys_key += positionCode;
                    }

                }

                // Only the marker value that AddNew seeds triggers numbering. Any other value
                // passes through untouched and the counter is not read or advanced.
                if (employee_Id == StringTable.Get(1386514))
                {
                    // If numberFormat holds "0000" and GetPr_key returns 7, the first candidate is
                    // the format text plus "0007". If that ID exists, 8 is tried, and so on. When
                    // 9 is free, SetPr_key stores 10 as the next value.
                    intEmployeeId = GARRERIA.Base.Utilities.Functions.GetPr_key(table_sys_key, garreriaMain, tran);

                    autoId = format + intEmployeeId.ToString(numberFormat);

                    // Existence is checked with the static CheckExistEmployeeId, so IDs already
                    // taken by other means are skipped rather than duplicated.
                    while (CheckExistEmployeeId(garreriaMain, autoId))
                    {
                        intEmployeeId = intEmployeeId + 1;
                        autoId = format + intEmployeeId.ToString(numberFormat);
                    }
                    GARRERIA.Base.Utilities.Functions.SetPr_key(table_sys_key, garreriaMain, tran, intEmployeeId + 1);
                }
                else
                {
                    autoId = employee_Id;
                }

                employee_Id = autoId;
            }
            catch (Exception ex)
            {
                // The caller's transaction is rolled back here, so after a non-empty return the
                // caller must not keep using it as if it were still open.
                if (tran != null) tran.Rollback();
                errMsg = ex.Message;
                ExceptionManager.SaveLogError(StringTable.Get(5714032), ex);
            }
            return errMsg;
        }

        /// <summary>
        /// Tao moi enrolnumber theo sys_key cua mot bang nao do, cho tat ca cac bang dung chung enrollnumber
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="employee_Id"></param>
        /// <param name="tran"></param>
        /// <param name="enrollNumber"></param>
        /// <param name="int_Employee_Id"></param>
        public static string AutoCreateEnrollNumber(GARRERIAMain garreriaMain, DbTransaction tran, string employee_Id, decimal int_Employee_Id, ref int enrollNumber)
        {
            // Same contract as AutoCreateEmployeeId: an empty string means success, and the number
            // comes back in enrollNumber. A positive number is kept unless Check_Enroll_Number
            // reports it as taken for this employee. In that case a new one is drawn from the
            // shared counter and stepped past taken values.
            string errMsg = string.Empty;
            try
            {
                if (enrollNumber > 0)
                {
                    if (Hr_Employee_Other_Temp_New.Check_Enroll_Number(garreriaMain, enrollNumber, employee_Id))
                    {
                        enrollNumber = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(StringTable.Get(1731810), garreriaMain, tran));
                        while (Hr_Employee_Other_Temp_New.Check_Enroll_Number(garreriaMain, enrollNumber, employee_Id))
                        {
                            enrollNumber = enrollNumber + 1;
                        }
                        GARRERIA.Base.Utilities.Functions.SetPr_key(StringTable.Get(1731810), garreriaMain, tran, (decimal)enrollNumber + 1);
                    }
                }
                else
                {
                    // When the system variable is on, the employee's number is reused if its text
                    // parses as an int. A fractional value or one beyond int range falls back to
                    // the shared counter.
                    if (Convert.ToBoolean(garreriaMain.SystemVars.GetSystemVar(StringTable.Get(5714109))))
                    {
                        if (!Int32.TryParse(int_Employee_Id.ToString(), out enrollNumber))
                        {
                            enrollNumber = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(StringTable.Get(1731810), garreriaMain, tran));
                        }
                    }
                    else
                    {
                        enrollNumber = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetPr_key(StringTable.Get(1731810), garreriaMain, tran));
                    }

                    // Steps past taken numbers. SetPr_key then stores enrollNumber + 1 even when
                    // the number came from int_Employee_Id, so the shared counter follows the
                    // reused value. For example, if 125 is taken, 126 is returned and 127 is
                    // stored.
                    while (Hr_Employee_Other_Temp_New.Check_Enroll_Number(garreriaMain, enrollNumber, employee_Id))
                    {
                        enrollNumber = enrollNumber + 1;
                    }
                    GARRERIA.Base.Utilities.Functions.SetPr_key(StringTable.Get(1731810), garreriaMain, tran, (decimal)enrollNumber + 1);
                }
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                errMsg = ex.Message;
                ExceptionManager.SaveLogError(StringTable.Get(5733051), ex);
            }
            return errMsg;
        }

        /// <summary>
        /// Uses fixed query text rather than TableName, so it can be called without an instance, as
        /// AutoCreateEmployeeId does. A NULL or missing first value means "not found".
        /// </summary>
        public static bool CheckExistEmployeeId(GARRERIAMain ftsmain, string pEmployee_ID)
        {
            string spName = StringTable.Get(5733150);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(spName);
            ftsmain.DbMain.AddInParameter(cmd, StringTable.Get(36984), (DbType)IntConstants.Get(466708), pEmployee_ID);
            object kq = ftsmain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
                return true;
            return false;
        }

        /// <summary>
        /// Kiểm tra mã số nhận dạng tồn tại
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="employeeId"></param>
        /// <param name="identityNo"></param>
        /// <param name="msg"></param>
        /// <param name="checkOnlyInfo"></param>
        /// <returns></returns>
        public static bool CheckDuplycateIdentityNo(GARRERIAMain ftsmain, string employeeId, string identityNo, out string msg, bool checkOnlyInfo = false)
        {
            // When the same system variable as in Check_Identity_No_Duplycate is off, it returns
            // false with an empty msg. Otherwise the database query gets the employee ID, the
            // identity value and checkOnlyInfo. Only a null scalar counts as no match, so a DBNull
            // result returns true with msg set to an empty string.
            msg = string.Empty;
            if (!Convert.ToBoolean(ftsmain.SystemVars.GetSystemVar(StringTable.Get(1355441))))
            {
                return false;
            }
            string spName = StringTable.Get(5733878);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(spName);
            ftsmain.DbMain.AddInParameter(cmd, StringTable.Get(36984), (DbType)IntConstants.Get(466724), employeeId);
            ftsmain.DbMain.AddInParameter(cmd, StringTable.Get(38183), (DbType)IntConstants.Get(466728), identityNo);
            ftsmain.DbMain.AddInParameter(cmd, StringTable.Get(5734774), (DbType)IntConstants.Get(466732), checkOnlyInfo);

            object kq = ftsmain.DbMain.ExecuteScalar(cmd);
            if (kq != null)
            {
                msg = kq.ToString();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pCOMMUNES_NAME"></param>
        /// <returns></returns>
        public string Check_COMMUNES_ID(string pCOMMUNES_NAME)
        {
            // Embeds the name in query text between two fragments, doubling single quotes first. A
            // null name is treated as empty. It returns the first scalar value as text, or an
            // empty string when nothing is found.
            string query = StringTable.Get(5715361) + (pCOMMUNES_NAME ?? string.Empty).Replace("'", "''") + StringTable.Get(71643);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            object kq = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                return kq.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pDISTRICT_NAME"></param>
        /// <returns></returns>
        public string Check_DISTRICT_ID(string pDISTRICT_NAME)
        {
            // Works like Check_COMMUNES_ID, with its own query fragment. The name is used as
            // given, with no conversion.
            string query = StringTable.Get(5715219) + (pDISTRICT_NAME ?? string.Empty).Replace("'", "''") + StringTable.Get(71643);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            object kq = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                return kq.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Lấy thông qua ID
        /// </summary>
        /// <param name="pPROVINCE_NAME"></param>
        /// <returns></returns>
        public string Check_PROVINCES_ID(string pPROVINCE_NAME)
        {
            // Unlike the commune and district lookups, this binds a parameter and first passes the
            // name through ConvertStringVNtoEN. The stored values are therefore compared against
            // the converted form.
            string query = StringTable.Get(5714304) + GARRERIAMain.BuildParameterName(StringTable.Get(1225202));
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(1225202), (DbType)IntConstants.Get(466744), Functions.ConvertStringVNtoEN(pPROVINCE_NAME));
            object kq = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (kq != null && kq != DBNull.Value)
            {
                return kq.ToString();
            }
            return string.Empty;
        }
        #endregion


    }
}
