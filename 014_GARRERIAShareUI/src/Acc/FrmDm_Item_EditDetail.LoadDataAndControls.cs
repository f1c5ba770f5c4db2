/*
 * Builds the edit form for a Dm_Item record: LoadData creates the data object, and SetControls
 * binds the form's inputs to it. SetControls reads base.DataObject, its DataSet, DataTable and
 * field info throughout, so DataObject must be set, as LoadData does, before SetControls runs.
 * Combos and pickers are bound to the object's shared DataSet, and the code and name edits get
 * their lengths from the object's field info. Numeric inputs get their decimal places from the
 * main object or from NumberTable, and CodeEdit is made the focus control.
 */
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using TypeHandles;
namespace GARRERIA.ShareUI.Acc;
public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail
{
    /// <summary>
    /// Each call replaces DataObject with a new Dm_Item built from the main object; the flag passed
    /// in is true only when the NumberTable value is nonzero.
    /// </summary>
    public override void LoadData()
    {
        base.DataObject = new Dm_Item(base.GARRERIAMain, NumberTable.Get(65104) != 0);
    }

    public override void SetControls()
    {
        // Every combo Set call has the same shape: the main object, a source string, the shared
        // DataSet, two more strings, a ComboComType cast from an integer, and a boolean that is
        // true when its number is nonzero. The type and flag for each combo come from two
        // NumberTable keys four apart, and each following combo uses the next pair.
        ComboPrimary.Set(base.GARRERIAMain, StringTable.Get(70842), base.DataObject.DataSet, StringTable.Get(291744), StringTable.Get(291771), (ComboComType)NumberTable.Get(65108), NumberTable.Get(65112) != 0);
        CategoryCombo.Set(base.GARRERIAMain, StringTable.Get(293750), base.DataObject.DataSet, StringTable.Get(293721), StringTable.Get(293779), (ComboComType)NumberTable.Get(65116), NumberTable.Get(65120) != 0);
        ComboStatusA.Set(base.GARRERIAMain, StringTable.Get(49609), base.DataObject.DataSet, StringTable.Get(49624), StringTable.Get(49639), (ComboComType)NumberTable.Get(65124), NumberTable.Get(65128) != 0);
        // ComboStatusA through ComboStatusD pass identical strings, so they differ only in their
        // ComboComType and flag.
        ComboStatusB.Set(base.GARRERIAMain, StringTable.Get(49609), base.DataObject.DataSet, StringTable.Get(49624), StringTable.Get(49639), (ComboComType)NumberTable.Get(65132), NumberTable.Get(65136) != 0);
        ComboStatusD.Set(base.GARRERIAMain, StringTable.Get(49609), base.DataObject.DataSet, StringTable.Get(49624), StringTable.Get(49639), (ComboComType)NumberTable.Get(65140), NumberTable.Get(65144) != 0);
        ComboStatusC.Set(base.GARRERIAMain, StringTable.Get(49609), base.DataObject.DataSet, StringTable.Get(49624), StringTable.Get(49639), (ComboComType)NumberTable.Get(65148), NumberTable.Get(65152) != 0);
        ComboKindOne.Set(base.GARRERIAMain, StringTable.Get(291677), base.DataObject.DataSet, StringTable.Get(291698), StringTable.Get(291719), (ComboComType)NumberTable.Get(65156), NumberTable.Get(65160) != 0);
        // The five group combos and CategoryCombo2 also share one string set and differ only in
        // their number keys.
        ComboGroupTwo.Set(base.GARRERIAMain, StringTable.Get(1887), base.DataObject.DataSet, StringTable.Get(2612), StringTable.Get(281243), (ComboComType)NumberTable.Get(65164), NumberTable.Get(65168) != 0);
        CategoryCombo2.Set(base.GARRERIAMain, StringTable.Get(1887), base.DataObject.DataSet, StringTable.Get(2612), StringTable.Get(281243), (ComboComType)NumberTable.Get(65172), NumberTable.Get(65176) != 0);
        ComboGroupThree.Set(base.GARRERIAMain, StringTable.Get(1887), base.DataObject.DataSet, StringTable.Get(2612), StringTable.Get(281243), (ComboComType)NumberTable.Get(65180), NumberTable.Get(65184) != 0);
        ComboGroupFour.Set(base.GARRERIAMain, StringTable.Get(1887), base.DataObject.DataSet, StringTable.Get(2612), StringTable.Get(281243), (ComboComType)NumberTable.Get(65188), NumberTable.Get(65192) != 0);
        ComboGroupFive.Set(base.GARRERIAMain, StringTable.Get(1887), base.DataObject.DataSet, StringTable.Get(2612), StringTable.Get(281243), (ComboComType)NumberTable.Get(65196), NumberTable.Get(65200) != 0);
        // Each region combo has its own set of strings, except that ComboRegionSeven takes its
        // second and third strings from another range.
        ComboRegionOne.Set(base.GARRERIAMain, StringTable.Get(301337), base.DataObject.DataSet, StringTable.Get(301350), StringTable.Get(301363), (ComboComType)NumberTable.Get(65204), NumberTable.Get(65208) != 0);
        ComboRegionTwo.Set(base.GARRERIAMain, StringTable.Get(301380), base.DataObject.DataSet, StringTable.Get(301399), StringTable.Get(301418), (ComboComType)NumberTable.Get(65212), NumberTable.Get(65216) != 0);
        ComboRegionThree.Set(base.GARRERIAMain, StringTable.Get(301441), base.DataObject.DataSet, StringTable.Get(301464), StringTable.Get(301487), (ComboComType)NumberTable.Get(65220), NumberTable.Get(65224) != 0);
        ComboRegionFour.Set(base.GARRERIAMain, StringTable.Get(301514), base.DataObject.DataSet, StringTable.Get(301539), StringTable.Get(301564), (ComboComType)NumberTable.Get(65228), NumberTable.Get(65232) != 0);
        ComboRegionSeven.Set(base.GARRERIAMain, StringTable.Get(301593), base.DataObject.DataSet, StringTable.Get(294725), StringTable.Get(294750), (ComboComType)NumberTable.Get(65236), NumberTable.Get(65240) != 0);
        ComboRegionSix.Set(base.GARRERIAMain, StringTable.Get(301618), base.DataObject.DataSet, StringTable.Get(301645), StringTable.Get(301672), (ComboComType)NumberTable.Get(65244), NumberTable.Get(65248) != 0);
        ComboRegionFive.Set(base.GARRERIAMain, StringTable.Get(301703), base.DataObject.DataSet, StringTable.Get(301728), StringTable.Get(301753), (ComboComType)NumberTable.Get(65252), NumberTable.Get(65256) != 0);
        // Case handling and maximum length are set on every load, whether the record is new or
        // existing.
        CodeEdit.SetCase(NumberTable.Get(65260) != 0);
        CodeEdit.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(954)));
        // CodeEdit is bound to the DataTable and table name only for new records; on an existing
        // record it keeps just the case and length settings above.
        if (base.FlagNew)
        {
            CodeEdit.Set(base.GARRERIAMain, base.DataObject.DataTable, base.DataObject.TableName);
        }
        NameEdit.SetTextLength(base.DataObject.GetFieldInfo(StringTable.Get(969)));
        // These pickers take the DataSet, one key string and a flag, without the combos' extra
        // strings and type.
        NameIdPickerTwo.Set(base.GARRERIAMain, base.DataObject.DataSet, StringTable.Get(76897), NumberTable.Get(65264) != 0);
        NameIdPickerThree.Set(base.GARRERIAMain, base.DataObject.DataSet, StringTable.Get(257729), NumberTable.Get(65268) != 0);
        GroupNameIdCombo.Set(base.GARRERIAMain, base.DataObject.DataSet, StringTable.Get(301782), NumberTable.Get(65272) != 0);
        ComboSubjectOne.Set(base.GARRERIAMain, StringTable.Get(289569), base.DataObject.DataSet, StringTable.Get(289542), StringTable.Get(289596), (ComboComType)NumberTable.Get(65276), NumberTable.Get(65280) != 0);
        ComboSubjectTwo.Set(base.GARRERIAMain, StringTable.Get(289488), base.DataObject.DataSet, StringTable.Get(289463), StringTable.Get(289513), (ComboComType)NumberTable.Get(65284), NumberTable.Get(65288) != 0);
        // Four decimal fields share the TPDGNTE precision from the main object, and
        // NumericScaleVnd uses TPDGVND.
        NumericDecimalThree.SetDecimalPlace(base.GARRERIAMain.TPDGNTE);
        NumericDecimalTwo.SetDecimalPlace(base.GARRERIAMain.TPDGNTE);
        NumericDecimalOne.SetDecimalPlace(base.GARRERIAMain.TPDGNTE);
        NumericDecimalFour.SetDecimalPlace(base.GARRERIAMain.TPDGNTE);
        NumericScaleVnd.SetDecimalPlace(base.GARRERIAMain.TPDGVND);
        // The remaining five numeric fields take their decimal places straight from NumberTable,
        // each from its own key four apart.
        NumericDecimalFive.SetDecimalPlace(NumberTable.Get(65292));
        NumericScaleThree.SetDecimalPlace(NumberTable.Get(65296));
        NumericScaleOne.SetDecimalPlace(NumberTable.Get(65300));
        NumericScaleTwo.SetDecimalPlace(NumberTable.Get(65304));
        NumericScaleFour.SetDecimalPlace(NumberTable.Get(65308));
        // Focus goes to CodeEdit whether or not it was bound to the table above.
        base.FocusControl = CodeEdit;
    }
}
