/*
 * Builds the editable monthly time-work grid in a single pass. BindGrid first creates the grid
 * from the data set, table and table name that timeWorkData exposes. It then registers a typed
 * editor (text, date, date-time, number, check or multi-column combo) for a long list of fields of
 * this.DataObject, and binds the data. Last, it attaches the cell-style and row-choose handlers.
 * Field names come from Helpers2.TextLookup and option flags or integer arguments from
 * Helpers2.IntConstants, so each call holds only numeric lookup keys. Most number columns take
 * their integer argument from the config table held by timeWorkData, read at the moment BindGrid
 * runs.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_Tmp_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Gen grid edit list
        /// </summary>
        public void BindGrid()
        {
            // The grid's source is taken from timeWorkData through its ObjectBase view: its
            // DataSet, DataTable and TableName. The explicit casts compile for any reference type
            // but fail at runtime with InvalidCastException if the object is not an ObjectBase.
            // This step comes first, and every column call and BindData below acts on this grid.
            // The column calls look fields up on this.DataObject, not on timeWorkData.
            grid.CreateGrid(((ObjectBase)timeWorkData).DataSet, ((ObjectBase)timeWorkData).DataTable, ((ObjectBase)timeWorkData).TableName);
            // SetCheckHeaderColumn receives only field info, unlike the SetTextColumn calls that
            // carry flags. GetFieldInfo is given the string that TextLookup returns for the key,
            // so the number alone decides which field gets this editor. Changing the key moves the
            // header check editor to another field.
            grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(23236)));
            // Each text column passes two booleans, and each one is computed as an IntConstants
            // entry compared with zero. Any nonzero stored value gives true and zero gives false,
            // e.g. stored 1 or 5 both mean true. This call reads keys 292904 and 292908. The next
            // call that reads constants continues at 292912, because every IntConstants read in
            // this method steps its key by four in source order.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4761)), Helpers2.IntConstants.Get(292904) != 0, Helpers2.IntConstants.Get(292908) != 0);
            // Date columns pass the field info and two empty string literals, here and in every
            // later SetDateColumn call. They read no IntConstants entries, which is why the key
            // sequence runs straight from 292908 above to 292912 in the next text column.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(284956)), "", "");
            // Between text columns only the field info and the two flag entries differ. No width,
            // mask or length is passed here, so anything else about the column's editor is decided
            // inside SetTextColumn from the field info.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(420688)), Helpers2.IntConstants.Get(292912) != 0, Helpers2.IntConstants.Get(292916) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4996)), Helpers2.IntConstants.Get(292920) != 0, Helpers2.IntConstants.Get(292924) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(1110)), Helpers2.IntConstants.Get(292928) != 0, Helpers2.IntConstants.Get(292932) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(300911)), Helpers2.IntConstants.Get(292936) != 0, Helpers2.IntConstants.Get(292940) != 0);
            // This number column gets its integer argument directly from IntConstants key 292944,
            // with no comparison to zero. Its setting is therefore fixed by the constant table and
            // does not depend on the config table that many later number columns consult.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(659455)), Helpers2.IntConstants.Get(292944));
            // The key stepping ignores the column kind. The number column above read 292944, and
            // this text column reads 292948 and 292952. Because every key is written literally
            // into its call, moving a line elsewhere does not change which entries it reads. Only
            // the position in the visible sequence changes.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(123482)), Helpers2.IntConstants.Get(292948) != 0, Helpers2.IntConstants.Get(292952) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(123509)), Helpers2.IntConstants.Get(292956) != 0, Helpers2.IntConstants.Get(292960) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(123540)), Helpers2.IntConstants.Get(292964) != 0, Helpers2.IntConstants.Get(292968) != 0);
            // Each text column in this run reads a fresh pair of IntConstants keys, from
            // 292972/292976 here to 293020/293024 at the end of the run. Two columns would share a
            // stored flag only if they were given the same key number.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(286631)), Helpers2.IntConstants.Get(292972) != 0, Helpers2.IntConstants.Get(292976) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(422047)), Helpers2.IntConstants.Get(292980) != 0, Helpers2.IntConstants.Get(292984) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(422086)), Helpers2.IntConstants.Get(292988) != 0, Helpers2.IntConstants.Get(292992) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(422125)), Helpers2.IntConstants.Get(292996) != 0, Helpers2.IntConstants.Get(293000) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(49459)), Helpers2.IntConstants.Get(293004) != 0, Helpers2.IntConstants.Get(293008) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(49438)), Helpers2.IntConstants.Get(293012) != 0, Helpers2.IntConstants.Get(293016) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(49513)), Helpers2.IntConstants.Get(293020) != 0, Helpers2.IntConstants.Get(293024) != 0);
            // This is a table-backed multi-column combo. Its list rows come from a table of
            // this.DataObject.DataSet, looked up by name. The DataTableCollection string indexer
            // returns null when no table has that name, so that table must already be in the data
            // set when BindGrid runs. The next two strings name columns of the list table, and the
            // second reuses the field's own key 45140. The combo type is an IntConstants value
            // cast to ComboComType, and C# performs that cast without checking that the number is
            // a defined member of the enum.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(45140)), this.DataObject.DataSet.Tables[Helpers2.TextLookup.Get(45111)], Helpers2.TextLookup.Get(45169), Helpers2.TextLookup.Get(45140), (ComboComType)Helpers2.IntConstants.Get(293028), Helpers2.IntConstants.Get(293032) != 0);
            // These two date columns have the same shape as the earlier date column. Because
            // SetDateColumn reads no constants, they differ from it only by their field keys,
            // 26092 and 1271.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(26092)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(1271)), "", "");
            // Text columns resume here. Their flag keys continue from 293036 because the combo
            // call above consumed 293028 and 293032: one value was cast to the combo type and one
            // was compared with zero.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(5273)), Helpers2.IntConstants.Get(293036) != 0, Helpers2.IntConstants.Get(293040) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3162)), Helpers2.IntConstants.Get(293044) != 0, Helpers2.IntConstants.Get(293048) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(10391)), Helpers2.IntConstants.Get(293052) != 0, Helpers2.IntConstants.Get(293056) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3463)), Helpers2.IntConstants.Get(293060) != 0, Helpers2.IntConstants.Get(293064) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3536)), Helpers2.IntConstants.Get(293068) != 0, Helpers2.IntConstants.Get(293072) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(25989)), Helpers2.IntConstants.Get(293076) != 0, Helpers2.IntConstants.Get(293080) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(81609)), Helpers2.IntConstants.Get(293084) != 0, Helpers2.IntConstants.Get(293088) != 0);
            // This combo uses a different overload. It takes the field info and whatever
            // Hr_Workday_Type.GetResultWordayType returns for GARRERIAMain, with no table or
            // column names from this form's data set. Its list contents are fetched once, when
            // this line runs during BindGrid, and no combo type or flag constant is read for it.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(656948)), GARRERIA.ShareBusiness.HR.Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            // This text column's field key, 59722, is passed again below as a column name of the
            // list table used by the next three combos. The same name therefore appears both as a
            // grid column and as a column inside that list table.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(59722)), Helpers2.IntConstants.Get(293092) != 0, Helpers2.IntConstants.Get(293096) != 0);
            // Three combo columns share one list table (key 59753) and the same two column-name
            // keys, 1137 and 59722. They differ only in the field they bind and in their
            // ComboComType and flag constants; this one reads 293100 and 293104. The table is
            // looked up again on each call, so each combo receives the table present in the data
            // set at that moment.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663643)), this.DataObject.DataSet.Tables[Helpers2.TextLookup.Get(59753)], Helpers2.TextLookup.Get(1137), Helpers2.TextLookup.Get(59722), (ComboComType)Helpers2.IntConstants.Get(293100), Helpers2.IntConstants.Get(293104) != 0);
            // This combo reads 293108 for its combo type and 293112 for its flag. A different
            // combo type value here gives this column different combo behaviour even though its
            // list data is the same as its neighbours'.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663678)), this.DataObject.DataSet.Tables[Helpers2.TextLookup.Get(59753)], Helpers2.TextLookup.Get(1137), Helpers2.TextLookup.Get(59722), (ComboComType)Helpers2.IntConstants.Get(293108), Helpers2.IntConstants.Get(293112) != 0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663713)), this.DataObject.DataSet.Tables[Helpers2.TextLookup.Get(59753)], Helpers2.TextLookup.Get(1137), Helpers2.TextLookup.Get(59722), (ComboComType)Helpers2.IntConstants.Get(293116), Helpers2.IntConstants.Get(293120) != 0);
            // Four date-time columns pass the same format string, looked up with key 300616 on
            // each call. Changing that one lookup entry changes all four columns together. Giving
            // one call a different key separates that column from the others.
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657875)), Helpers2.TextLookup.Get(300616));
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657902)), Helpers2.TextLookup.Get(300616));
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657931)), Helpers2.TextLookup.Get(300616));
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657958)), Helpers2.TextLookup.Get(300616));
            // Three number columns take plain IntConstants values, 293124 to 293132, as their
            // integer argument. As with the earlier constant number column, the config table plays
            // no part in them.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(712209)), Helpers2.IntConstants.Get(293124));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(712240)), Helpers2.IntConstants.Get(293128));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720201)), Helpers2.IntConstants.Get(293132));
            // From here most number columns get their integer argument from
            // Hr_Time_Work_V4_Tmp.GetDecimalPlaces. It receives the field's name, a boolean
            // derived from an IntConstants entry, and the DataTable of
            // timeWorkData.mHr_Time_Work_Config. The result goes through an (int) cast. If
            // GetDecimalPlaces returns a floating or decimal type, the cast truncates toward zero,
            // so 2.9 would become 2. The value reflects the config table as it stands when
            // BindGrid runs.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701826)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701826), Helpers2.IntConstants.Get(293136) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The key passed to GetDecimalPlaces here, 701851, is the field's own key. The two
            // columns that follow borrow this same key.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701851)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701851), Helpers2.IntConstants.Get(293140) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // This column and the next pass 701851 to GetDecimalPlaces instead of their own field
            // keys, 657360 and 701878. All three columns therefore draw their value from the
            // config entry of the 701851 field. Only the boolean argument differs between them
            // (293140, 293144, 293148).
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657360)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701851), Helpers2.IntConstants.Get(293144) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701878)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701851), Helpers2.IntConstants.Get(293148) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // SetCheckColumn takes only the field info, so these two check columns consume no
            // IntConstants keys. The sequence resumes at 293152 in the next number column.
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701907)));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701928)));
            // Five number columns go back to constant integer arguments, 293152 through 293168,
            // before the config-driven form returns. Their settings come from the constant table
            // even when the config table changes.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720240)), Helpers2.IntConstants.Get(293152));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720273)), Helpers2.IntConstants.Get(293156));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(712285)), Helpers2.IntConstants.Get(293160));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(712308)), Helpers2.IntConstants.Get(293164));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(712335)), Helpers2.IntConstants.Get(293168));
            // A long run of config-driven number columns begins here. Each one passes its own
            // field key to GetDecimalPlaces, so each asks for the config entry matching its own
            // name. The boolean keys advance by four per column, starting at 293172.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(677604)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(677604), Helpers2.IntConstants.Get(293172) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The field key is looked up twice on this line: once for GetFieldInfo and once for
            // GetDecimalPlaces. Both use the same number, so the column being configured and the
            // config entry consulted refer to the same name. Editing only one of the two keys
            // would split them apart.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(657387)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(657387), Helpers2.IntConstants.Get(293176) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720310)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720310), Helpers2.IntConstants.Get(293180) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720335)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720335), Helpers2.IntConstants.Get(293184) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720360)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720360), Helpers2.IntConstants.Get(293188) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720385)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720385), Helpers2.IntConstants.Get(293192) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720410)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720410), Helpers2.IntConstants.Get(293196) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // This method keeps no copy of the config results, so every such line calls
            // GetDecimalPlaces afresh with timeWorkData.mHr_Time_Work_Config. If that member were
            // null, the cast to ObjectBase would succeed, but reading DataTable would throw
            // NullReferenceException on the first config-driven column.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720435)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720435), Helpers2.IntConstants.Get(293200) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720460)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720460), Helpers2.IntConstants.Get(293204) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720485)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720485), Helpers2.IntConstants.Get(293208) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720510)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720510), Helpers2.IntConstants.Get(293212) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720535)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720535), Helpers2.IntConstants.Get(293216) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720560)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720560), Helpers2.IntConstants.Get(293220) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720585)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720585), Helpers2.IntConstants.Get(293224) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720610)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720610), Helpers2.IntConstants.Get(293228) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720635)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720635), Helpers2.IntConstants.Get(293232) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720660)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720660), Helpers2.IntConstants.Get(293236) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720685)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720685), Helpers2.IntConstants.Get(293240) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720710)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720710), Helpers2.IntConstants.Get(293244) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720735)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720735), Helpers2.IntConstants.Get(293248) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720760)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720760), Helpers2.IntConstants.Get(293252) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The field keys in this part of the run step by 29 rather than 25. The step exists
            // only in the lookup keys and changes nothing in how the columns are configured; each
            // line still pairs its own field key with its own boolean key.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720789)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720789), Helpers2.IntConstants.Get(293256) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720818)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720818), Helpers2.IntConstants.Get(293260) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720847)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720847), Helpers2.IntConstants.Get(293264) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720876)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720876), Helpers2.IntConstants.Get(293268) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720905)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720905), Helpers2.IntConstants.Get(293272) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720934)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720934), Helpers2.IntConstants.Get(293276) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720963)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720963), Helpers2.IntConstants.Get(293280) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(720992)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(720992), Helpers2.IntConstants.Get(293284) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721021)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721021), Helpers2.IntConstants.Get(293288) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721050)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721050), Helpers2.IntConstants.Get(293292) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721079)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721079), Helpers2.IntConstants.Get(293296) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721108)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721108), Helpers2.IntConstants.Get(293300) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721137)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721137), Helpers2.IntConstants.Get(293304) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721166)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721166), Helpers2.IntConstants.Get(293308) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721195)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721195), Helpers2.IntConstants.Get(293312) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721224)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721224), Helpers2.IntConstants.Get(293316) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721253)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721253), Helpers2.IntConstants.Get(293320) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Three more number columns take constant IntConstants values (293324, 293328, 293332)
            // in the middle of the config-driven columns. Their arguments stay fixed whatever the
            // config table holds.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721282)), Helpers2.IntConstants.Get(293324));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721313)), Helpers2.IntConstants.Get(293328));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721344)), Helpers2.IntConstants.Get(293332));
            // Config-driven columns resume, with field keys eleven apart from 700954 to 701141.
            // Each passes its own key to GetDecimalPlaces, and the boolean keys continue from
            // 293336.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(700954)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(700954), Helpers2.IntConstants.Get(293336) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(700965)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(700965), Helpers2.IntConstants.Get(293340) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(700976)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(700976), Helpers2.IntConstants.Get(293344) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(700987)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(700987), Helpers2.IntConstants.Get(293348) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(700998)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(700998), Helpers2.IntConstants.Get(293352) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701009)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701009), Helpers2.IntConstants.Get(293356) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701020)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701020), Helpers2.IntConstants.Get(293360) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701031)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701031), Helpers2.IntConstants.Get(293364) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701042)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701042), Helpers2.IntConstants.Get(293368) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701053)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701053), Helpers2.IntConstants.Get(293372) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701064)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701064), Helpers2.IntConstants.Get(293376) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701075)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701075), Helpers2.IntConstants.Get(293380) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701086)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701086), Helpers2.IntConstants.Get(293384) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701097)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701097), Helpers2.IntConstants.Get(293388) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701108)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701108), Helpers2.IntConstants.Get(293392) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701119)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701119), Helpers2.IntConstants.Get(293396) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701130)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701130), Helpers2.IntConstants.Get(293400) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(701141)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(701141), Helpers2.IntConstants.Get(293404) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The field keys here step by 19 from 721375. The pattern of one field key used twice
            // plus one boolean key per column is unchanged, so a new column of this kind needs its
            // own field key and its own IntConstants key.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721375)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721375), Helpers2.IntConstants.Get(293408) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721394)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721394), Helpers2.IntConstants.Get(293412) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721413)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721413), Helpers2.IntConstants.Get(293416) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721432)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721432), Helpers2.IntConstants.Get(293420) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721451)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721451), Helpers2.IntConstants.Get(293424) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721470)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721470), Helpers2.IntConstants.Get(293428) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721489)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721489), Helpers2.IntConstants.Get(293432) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721508)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721508), Helpers2.IntConstants.Get(293436) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721527)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721527), Helpers2.IntConstants.Get(293440) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721546)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721546), Helpers2.IntConstants.Get(293444) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721565)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721565), Helpers2.IntConstants.Get(293448) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721584)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721584), Helpers2.IntConstants.Get(293452) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721603)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721603), Helpers2.IntConstants.Get(293456) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721622)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721622), Helpers2.IntConstants.Get(293460) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721641)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721641), Helpers2.IntConstants.Get(293464) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721660)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721660), Helpers2.IntConstants.Get(293468) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721679)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721679), Helpers2.IntConstants.Get(293472) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721698)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721698), Helpers2.IntConstants.Get(293476) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721717)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721717), Helpers2.IntConstants.Get(293480) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // In this run the field keys step by 23, from 721740 to 722108. Every line still pairs
            // each field with its own config entry; no borrowing of another field's key occurs
            // until the paired runs further down.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721740)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721740), Helpers2.IntConstants.Get(293484) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721763)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721763), Helpers2.IntConstants.Get(293488) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721786)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721786), Helpers2.IntConstants.Get(293492) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721809)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721809), Helpers2.IntConstants.Get(293496) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721832)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721832), Helpers2.IntConstants.Get(293500) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721855)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721855), Helpers2.IntConstants.Get(293504) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721878)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721878), Helpers2.IntConstants.Get(293508) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721901)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721901), Helpers2.IntConstants.Get(293512) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721924)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721924), Helpers2.IntConstants.Get(293516) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721947)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721947), Helpers2.IntConstants.Get(293520) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721970)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721970), Helpers2.IntConstants.Get(293524) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(721993)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(721993), Helpers2.IntConstants.Get(293528) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722016)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(722016), Helpers2.IntConstants.Get(293532) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722039)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(722039), Helpers2.IntConstants.Get(293536) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722062)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(722062), Helpers2.IntConstants.Get(293540) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722085)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(722085), Helpers2.IntConstants.Get(293544) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722108)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(722108), Helpers2.IntConstants.Get(293548) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // These six columns are not written in ascending key order: 663871 sits between 663773
            // and 663798. The calls run in the written order, and the boolean keys (293552 to
            // 293572) follow that written order, not the field keys.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663750)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663750), Helpers2.IntConstants.Get(293552) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663773)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663773), Helpers2.IntConstants.Get(293556) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663871)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663871), Helpers2.IntConstants.Get(293560) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663798)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663798), Helpers2.IntConstants.Get(293564) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663825)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663825), Helpers2.IntConstants.Get(293568) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(663846)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(663846), Helpers2.IntConstants.Get(293572) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Three columns with field keys 723804, 723841 and 723876 each read their own config
            // entry. They close the block that precedes the first of the two paired runs.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723804)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(723804), Helpers2.IntConstants.Get(293576) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723841)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(723841), Helpers2.IntConstants.Get(293580) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723876)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(723876), Helpers2.IntConstants.Get(293584) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The eighteen field keys from 203337 to 203524, eleven apart, are used a second time
            // further down. Later columns pass these same keys to GetDecimalPlaces, so a config
            // entry for one of these fields also sets the value of its paired column.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203337)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203337), Helpers2.IntConstants.Get(293588) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203348)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203348), Helpers2.IntConstants.Get(293592) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203359)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203359), Helpers2.IntConstants.Get(293596) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203370)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203370), Helpers2.IntConstants.Get(293600) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203381)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203381), Helpers2.IntConstants.Get(293604) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203392)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203392), Helpers2.IntConstants.Get(293608) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203403)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203403), Helpers2.IntConstants.Get(293612) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203414)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203414), Helpers2.IntConstants.Get(293616) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203425)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203425), Helpers2.IntConstants.Get(293620) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203436)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203436), Helpers2.IntConstants.Get(293624) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203447)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203447), Helpers2.IntConstants.Get(293628) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203458)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203458), Helpers2.IntConstants.Get(293632) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203469)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203469), Helpers2.IntConstants.Get(293636) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203480)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203480), Helpers2.IntConstants.Get(293640) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203491)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203491), Helpers2.IntConstants.Get(293644) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203502)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203502), Helpers2.IntConstants.Get(293648) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203513)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203513), Helpers2.IntConstants.Get(293652) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203524)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203524), Helpers2.IntConstants.Get(293656) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The nine field keys from 293918 to 294006, eleven apart, are likewise borrowed later
            // by nine paired columns. As a TextLookup key, 293940 is unrelated to the IntConstants
            // key of the same number used by a text column below.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293918)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293918), Helpers2.IntConstants.Get(293660) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293929)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293929), Helpers2.IntConstants.Get(293664) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293940)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293940), Helpers2.IntConstants.Get(293668) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293951)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293951), Helpers2.IntConstants.Get(293672) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293962)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293962), Helpers2.IntConstants.Get(293676) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293973)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293973), Helpers2.IntConstants.Get(293680) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293984)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293984), Helpers2.IntConstants.Get(293684) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(293995)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293995), Helpers2.IntConstants.Get(293688) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294006)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(294006), Helpers2.IntConstants.Get(293692) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Each column in this run borrows the GetDecimalPlaces key of its counterpart in the
            // run above, in the same order. 302853 takes 203337's entry, 302864 takes 203348's,
            // and so on up to 303040 with 203524. The boolean keys remain separate (293696
            // upward), so a pair can still differ in that argument.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302853)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203337), Helpers2.IntConstants.Get(293696) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302864)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203348), Helpers2.IntConstants.Get(293700) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302875)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203359), Helpers2.IntConstants.Get(293704) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302886)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203370), Helpers2.IntConstants.Get(293708) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302897)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203381), Helpers2.IntConstants.Get(293712) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302908)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203392), Helpers2.IntConstants.Get(293716) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302919)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203403), Helpers2.IntConstants.Get(293720) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302930)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203414), Helpers2.IntConstants.Get(293724) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302941)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203425), Helpers2.IntConstants.Get(293728) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Halfway through the paired run, 302952 borrows 203436. The offset between a column
            // and the field whose entry it uses is the same throughout this run, so a missing or
            // reordered line would shift every later pairing.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302952)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203436), Helpers2.IntConstants.Get(293732) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302963)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203447), Helpers2.IntConstants.Get(293736) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302974)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203458), Helpers2.IntConstants.Get(293740) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302985)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203469), Helpers2.IntConstants.Get(293744) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(302996)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203480), Helpers2.IntConstants.Get(293748) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(303007)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203491), Helpers2.IntConstants.Get(293752) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(303018)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203502), Helpers2.IntConstants.Get(293756) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(303029)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203513), Helpers2.IntConstants.Get(293760) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(303040)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203524), Helpers2.IntConstants.Get(293764) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // The nine columns from 322106 to 322194 borrow, in order, the config keys 293918 to
            // 294006 of the run above. 322106 uses 293918's entry, and 322194 uses 294006's entry.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322106)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293918), Helpers2.IntConstants.Get(293768) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322117)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293929), Helpers2.IntConstants.Get(293772) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322128)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293940), Helpers2.IntConstants.Get(293776) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322139)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293951), Helpers2.IntConstants.Get(293780) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322150)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293962), Helpers2.IntConstants.Get(293784) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322161)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293973), Helpers2.IntConstants.Get(293788) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322172)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293984), Helpers2.IntConstants.Get(293792) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322183)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(293995), Helpers2.IntConstants.Get(293796) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(322194)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(294006), Helpers2.IntConstants.Get(293800) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Eighteen text columns follow, with field keys 306366 to 306458, then 421605, 421628,
            // 368464, 368487 and 723903 to 724087. Each reads a pair of flag keys, from
            // 293804/293808 to 293940/293944.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(306366)), Helpers2.IntConstants.Get(293804) != 0, Helpers2.IntConstants.Get(293808) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(306389)), Helpers2.IntConstants.Get(293812) != 0, Helpers2.IntConstants.Get(293816) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(306412)), Helpers2.IntConstants.Get(293820) != 0, Helpers2.IntConstants.Get(293824) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(306435)), Helpers2.IntConstants.Get(293828) != 0, Helpers2.IntConstants.Get(293832) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(306458)), Helpers2.IntConstants.Get(293836) != 0, Helpers2.IntConstants.Get(293840) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(421605)), Helpers2.IntConstants.Get(293844) != 0, Helpers2.IntConstants.Get(293848) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(421628)), Helpers2.IntConstants.Get(293852) != 0, Helpers2.IntConstants.Get(293856) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(368464)), Helpers2.IntConstants.Get(293860) != 0, Helpers2.IntConstants.Get(293864) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(368487)), Helpers2.IntConstants.Get(293868) != 0, Helpers2.IntConstants.Get(293872) != 0);
            // These text columns keep the same pair-of-flags form. This is where IntConstants key
            // 293940 is read, a number that also appears above as a TextLookup field key; a text
            // search for that number finds both uses.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723903)), Helpers2.IntConstants.Get(293876) != 0, Helpers2.IntConstants.Get(293880) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723926)), Helpers2.IntConstants.Get(293884) != 0, Helpers2.IntConstants.Get(293888) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723949)), Helpers2.IntConstants.Get(293892) != 0, Helpers2.IntConstants.Get(293896) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723972)), Helpers2.IntConstants.Get(293900) != 0, Helpers2.IntConstants.Get(293904) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(723995)), Helpers2.IntConstants.Get(293908) != 0, Helpers2.IntConstants.Get(293912) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724018)), Helpers2.IntConstants.Get(293916) != 0, Helpers2.IntConstants.Get(293920) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724041)), Helpers2.IntConstants.Get(293924) != 0, Helpers2.IntConstants.Get(293928) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724064)), Helpers2.IntConstants.Get(293932) != 0, Helpers2.IntConstants.Get(293936) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724087)), Helpers2.IntConstants.Get(293940) != 0, Helpers2.IntConstants.Get(293944) != 0);
            // Nine config-driven number columns with field keys fifteen apart (203535 to 203655)
            // each pass their own key to GetDecimalPlaces. The boolean keys continue from 293948.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203535)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203535), Helpers2.IntConstants.Get(293948) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203550)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203550), Helpers2.IntConstants.Get(293952) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203565)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203565), Helpers2.IntConstants.Get(293956) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203580)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203580), Helpers2.IntConstants.Get(293960) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203595)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203595), Helpers2.IntConstants.Get(293964) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203610)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203610), Helpers2.IntConstants.Get(293968) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203625)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203625), Helpers2.IntConstants.Get(293972) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203640)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203640), Helpers2.IntConstants.Get(293976) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203655)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(203655), Helpers2.IntConstants.Get(293980) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // A second group of nine number columns, keys 383068 to 383188, also fifteen apart,
            // again pairs each field with its own config entry. No key is borrowed here, unlike
            // the paired runs above.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383068)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383068), Helpers2.IntConstants.Get(293984) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383083)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383083), Helpers2.IntConstants.Get(293988) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383098)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383098), Helpers2.IntConstants.Get(293992) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383113)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383113), Helpers2.IntConstants.Get(293996) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383128)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383128), Helpers2.IntConstants.Get(294000) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383143)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383143), Helpers2.IntConstants.Get(294004) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383158)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383158), Helpers2.IntConstants.Get(294008) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383173)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383173), Helpers2.IntConstants.Get(294012) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(383188)), (int)Hr_Time_Work_V4_Tmp.GetDecimalPlaces(Helpers2.TextLookup.Get(383188), Helpers2.IntConstants.Get(294016) != 0, ((ObjectBase)timeWorkData.mHr_Time_Work_Config).DataTable));
            // Nine text columns with field keys 203670 to 203838, twenty-one apart, read flag
            // pairs starting at 294020/294024. Each column's two options can be set separately in
            // the constant table.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203670)), Helpers2.IntConstants.Get(294020) != 0, Helpers2.IntConstants.Get(294024) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203691)), Helpers2.IntConstants.Get(294028) != 0, Helpers2.IntConstants.Get(294032) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203712)), Helpers2.IntConstants.Get(294036) != 0, Helpers2.IntConstants.Get(294040) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203733)), Helpers2.IntConstants.Get(294044) != 0, Helpers2.IntConstants.Get(294048) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203754)), Helpers2.IntConstants.Get(294052) != 0, Helpers2.IntConstants.Get(294056) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203775)), Helpers2.IntConstants.Get(294060) != 0, Helpers2.IntConstants.Get(294064) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203796)), Helpers2.IntConstants.Get(294068) != 0, Helpers2.IntConstants.Get(294072) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203817)), Helpers2.IntConstants.Get(294076) != 0, Helpers2.IntConstants.Get(294080) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203838)), Helpers2.IntConstants.Get(294084) != 0, Helpers2.IntConstants.Get(294088) != 0);
            // A further nine text columns, keys 724110 to 724278, also twenty-one apart, read flag
            // pairs up to 294156/294160. Those are the last constants read before the date and
            // check columns, which read none.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724110)), Helpers2.IntConstants.Get(294092) != 0, Helpers2.IntConstants.Get(294096) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724131)), Helpers2.IntConstants.Get(294100) != 0, Helpers2.IntConstants.Get(294104) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724152)), Helpers2.IntConstants.Get(294108) != 0, Helpers2.IntConstants.Get(294112) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724173)), Helpers2.IntConstants.Get(294116) != 0, Helpers2.IntConstants.Get(294120) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724194)), Helpers2.IntConstants.Get(294124) != 0, Helpers2.IntConstants.Get(294128) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724215)), Helpers2.IntConstants.Get(294132) != 0, Helpers2.IntConstants.Get(294136) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724236)), Helpers2.IntConstants.Get(294140) != 0, Helpers2.IntConstants.Get(294144) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724257)), Helpers2.IntConstants.Get(294148) != 0, Helpers2.IntConstants.Get(294152) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(724278)), Helpers2.IntConstants.Get(294156) != 0, Helpers2.IntConstants.Get(294160) != 0);
            // Five date columns, keys 294017 to 294101, twenty-one apart, use the same two empty
            // literals as every other date column. Their keys share numbers with TextLookup keys
            // only; no IntConstants entry is involved.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294017)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294038)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294059)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294080)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(294101)), "", "");
            // Five check columns with keys 203859 to 203943 take field info only. They leave the
            // IntConstants sequence at 294164 for the following text column.
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203859)));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203880)));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203901)));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203922)));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(203943)));
            // Two text columns read the flag pairs 294164/294168 and 294172/294176. The date
            // columns right after them read no constants.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4591)), Helpers2.IntConstants.Get(294164) != 0, Helpers2.IntConstants.Get(294168) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4606)), Helpers2.IntConstants.Get(294172) != 0, Helpers2.IntConstants.Get(294176) != 0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4639)), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4662)), "", "");
            // These two text columns read 294180/294184 and 294188/294192. The check column after
            // them again reads no constants.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(4689)), Helpers2.IntConstants.Get(294180) != 0, Helpers2.IntConstants.Get(294184) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(722131)), Helpers2.IntConstants.Get(294188) != 0, Helpers2.IntConstants.Get(294192) != 0);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(420723)));
            // The final three text columns read flag pairs up to 294212/294216. These are the last
            // column settings made before the data is bound.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3509)), Helpers2.IntConstants.Get(294196) != 0, Helpers2.IntConstants.Get(294200) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3606)), Helpers2.IntConstants.Get(294204) != 0, Helpers2.IntConstants.Get(294208) != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Helpers2.TextLookup.Get(3199)), Helpers2.IntConstants.Get(294212) != 0, Helpers2.IntConstants.Get(294216) != 0);
            // BindData runs once, after every column editor has been registered. In this method,
            // no column is configured after the data has been bound, and only event subscriptions
            // follow.
            grid.BindData();
            // DevExpress raises RowCellStyle on the GridView for each cell it paints, letting
            // OnGridRowCellStyle change that cell's appearance. Each call to BindGrid adds another
            // subscription with +=. Calling BindGrid twice on the same form therefore makes the
            // handler run twice for every painted cell.
            this.grid.ViewGrid.RowCellStyle += OnGridRowCellStyle;
            // ChooseRow is raised by the form's grid control rather than by the DevExpress view
            // above. ShowCheckInOutDetail is attached with += as well, so it too gains one extra
            // subscription for each further call to BindGrid.
            grid.ChooseRow += ShowCheckInOutDetail;
        }
    }
}
