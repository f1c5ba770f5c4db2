/*
 * Builds the list of field descriptors for this object. LoadFields replaces FieldCollection with
 * an empty list, appends one entry for each AddField call, and then sets ExcludedFieldList from
 * the string table. Each AddField call turns a pair of table indexes into a field name, a DbType
 * and a flag, then asks GARRERIAMain.FieldManager for the matching FieldInfo for TableName. The
 * list keeps the order of the calls, so code that walks FieldCollection sees the fields in that
 * order.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Infor : ObjectBase
    {
        /// <summary>
        /// Overrides the base hook. Calling it again rebuilds the list from scratch instead of
        /// adding to the existing one.
        /// </summary>
        public override void LoadFields()
        {
            // The list must exist before the first AddField, because AddField appends to
            // FieldCollection directly. Assigning a fresh list here also drops any entries left
            // from an earlier call.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // The first argument is a string table index for the field name, and the second is a
            // constant table index. Each call's second index is 8 higher than the one before, from
            // 461572 up to 462532. AddField also reads the value 4 past each index, so no two
            // calls read the same constant.
            this.AddField(36984, 461572);
            this.AddField(1001946, 461580);
            this.AddField(1001973, 461588);
            this.AddField(1002004, 461596);
            this.AddField(500906, 461604);
            this.AddField(156623, 461612);
            this.AddField(156644, 461620);
            this.AddField(38149, 461628);
            this.AddField(271501, 461636);
            this.AddField(32115, 461644);
            this.AddField(38176, 461652);
            this.AddField(1227721, 461660);
            this.AddField(1001605, 461668);
            this.AddField(46051, 461676);
            this.AddField(1247620, 461684);
            this.AddField(38183, 461692);
            this.AddField(38206, 461700);
            this.AddField(38245, 461708);
            this.AddField(1247643, 461716);
            this.AddField(1247690, 461724);
            this.AddField(38286, 461732);
            this.AddField(1227573, 461740);
            this.AddField(1227612, 461748);
            this.AddField(1227653, 461756);
            this.AddField(1227694, 461764);
            this.AddField(1033046, 461772);
            this.AddField(1033075, 461780);
            this.AddField(1033120, 461788);
            this.AddField(961972, 461796);
            this.AddField(961993, 461804);
            this.AddField(962016, 461812);
            this.AddField(962039, 461820);
            this.AddField(962066, 461828);
            this.AddField(1227983, 461836);
            this.AddField(1228012, 461844);
            this.AddField(1228059, 461852);
            this.AddField(1228104, 461860);
            this.AddField(5699708, 461868);
            this.AddField(5369518, 461876);
            this.AddField(5699739, 461884);
            this.AddField(5699772, 461892);
            this.AddField(1250217, 461900);
            this.AddField(5459219, 461908);
            this.AddField(5459262, 461916);
            this.AddField(1033167, 461924);
            this.AddField(153987, 461932);
            this.AddField(3346111, 461940);
            this.AddField(1227742, 461948);
            this.AddField(5694135, 461956);
            this.AddField(5694168, 461964);
            this.AddField(1224582, 461972);
            this.AddField(1224603, 461980);
            this.AddField(1224626, 461988);
            this.AddField(1210812, 461996);
            this.AddField(1210833, 462004);
            this.AddField(312404, 462012);
            this.AddField(1247911, 462020);
            this.AddField(94610, 462028);
            this.AddField(5699843, 462036);
            this.AddField(5369291, 462044);
            this.AddField(5369308, 462052);
            this.AddField(1099060, 462060);
            this.AddField(38398, 462068);
            this.AddField(1099091, 462076);
            this.AddField(12172, 462084);
            this.AddField(1644421, 462092);
            this.AddField(331949, 462100);
            this.AddField(374054, 462108);
            this.AddField(38328, 462116);
            this.AddField(38365, 462124);
            this.AddField(1760260, 462132);
            this.AddField(5694303, 462140);
            this.AddField(1228360, 462148);
            this.AddField(1228389, 462156);
            this.AddField(3043422, 462164);
            this.AddField(5699874, 462172);
            this.AddField(2088316, 462180);
            this.AddField(2088355, 462188);
            this.AddField(2088394, 462196);
            this.AddField(2088433, 462204);
            this.AddField(2488331, 462212);
            this.AddField(5459307, 462220);
            this.AddField(5459346, 462228);
            this.AddField(5459385, 462236);
            this.AddField(5459424, 462244);
            this.AddField(12435, 462252);
            this.AddField(1132584, 462260);
            this.AddField(1249751, 462268);
            this.AddField(1132603, 462276);
            this.AddField(1249805, 462284);
            this.AddField(1132628, 462292);
            this.AddField(1132653, 462300);
            this.AddField(1249871, 462308);
            this.AddField(1132711, 462316);
            this.AddField(5699927, 462324);
            this.AddField(1132769, 462332);
            this.AddField(1249906, 462340);
            this.AddField(1132827, 462348);
            this.AddField(1249941, 462356);
            this.AddField(1247963, 462364);
            this.AddField(1249778, 462372);
            this.AddField(1247982, 462380);
            this.AddField(1249838, 462388);
            this.AddField(1248007, 462396);
            this.AddField(1248032, 462404);
            this.AddField(1249966, 462412);
            this.AddField(1248059, 462420);
            this.AddField(5699962, 462428);
            this.AddField(1248086, 462436);
            this.AddField(1250001, 462444);
            this.AddField(1248113, 462452);
            this.AddField(1250036, 462460);
            this.AddField(5699997, 462468);
            this.AddField(5700018, 462476);
            this.AddField(5700039, 462484);
            this.AddField(5700068, 462492);
            this.AddField(95473, 462500);
            this.AddField(3614889, 462508);
            this.AddField(156569, 462516);
            this.AddField(1205188, 462524);
            this.AddField(5700101, 462532);
            // Set only after every field has been added. It is a single string looked up by index,
            // and nothing in this method uses it to filter FieldCollection.
            this.ExcludedFieldList = StringTable.Get(5700130);
        }

        /// <summary>
        /// Resolves one field. nameId selects the name in StringTable, typeId selects the DbType
        /// value in ConstantTable, and typeId + 4 selects a second constant that becomes a boolean.
        /// </summary>
        private void AddField(int nameId, int typeId)
        {
            // The constant at typeId is cast straight to DbType without any range check, so
            // whatever integer is stored there becomes the field's type. The flag is true for any
            // nonzero constant at typeId + 4: 0 gives false, while 1 or -1 give true. TableName
            // comes from this object, so every field is resolved against the same table.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(nameId), (DbType)ConstantTable.Get(typeId), ConstantTable.Get(typeId + 4) != 0));
        }
    }
}
