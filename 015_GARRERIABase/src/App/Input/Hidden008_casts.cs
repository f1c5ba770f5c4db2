// Cast helpers of the packed-resource kind (as PackedStringTable.cs and Hidden008_*.cs) that part 008's
// HR screens (FrmHr_Employee_Info_Temp_New_EditDetail.HighlightMismatchedControls.cs) call through namespace Lookups. No payload,
// nothing decoded: As*/TryCast give the control as the named control type or null, Cast casts to it.
// The number, free-combo and MRU-edit names stand for the controls of those kinds in GARRERIA.Base.Controls
// (GARRERIANumericCom, GARRERIAComboCom, FTSMRUEditCom).

namespace Lookups
{
	internal static class CheckComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIACheckCom AsCheckCom(object value) { return value as GARRERIA.Base.Controls.GARRERIACheckCom; }
	}

	internal static class CheckComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIACheckCom Cast(object value) { return (GARRERIA.Base.Controls.GARRERIACheckCom)value; }
	}

	internal static class ComboComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAComboCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAComboCom; }
	}

	internal static class ComboComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAComboCom Cast(object value) { return (GARRERIA.Base.Controls.GARRERIAComboCom)value; }
	}

	internal static class CheckListComTryCast
	{
		internal static GARRERIA.Base.Controls.GARRERIACheckListCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIACheckListCom; }
	}

	internal static class SingleComboCast
	{
		internal static GARRERIA.Base.Controls.GARRERIASingleComboCom AsSingleCombo(object value) { return value as GARRERIA.Base.Controls.GARRERIASingleComboCom; }
	}

	internal static class DateComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIADateCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIADateCom; }
	}

	internal static class TextCast
	{
		internal static GARRERIA.Base.Controls.GARRERIATextCom AsText(object value) { return value as GARRERIA.Base.Controls.GARRERIATextCom; }
	}

	internal static class GarreriaNumericComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIANumericCom AsGarreriaNumericCom(object value) { return value as GARRERIA.Base.Controls.GARRERIANumericCom; }
	}

	internal static class NumericComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIANumericCom Cast(object value) { return (GARRERIA.Base.Controls.GARRERIANumericCom)value; }
	}

	internal static class PictureEditCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAPictureEdit TryAsPictureEdit(object value) { return value as GARRERIA.Base.Controls.GARRERIAPictureEdit; }
	}

	internal static class NumericCom2Caster
	{
		internal static GARRERIA.Base.Controls.GARRERIANumericCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIANumericCom; }
	}

	internal static class MemoComTryCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAMemoCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAMemoCom; }
	}

	internal static class MemoComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAMemoCom Cast(object value) { return (GARRERIA.Base.Controls.GARRERIAMemoCom)value; }
	}

	internal static class PictureControlCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAPictureCom AsPictureControl(object value) { return value as GARRERIA.Base.Controls.GARRERIAPictureCom; }
	}

	internal static class NumericControlCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom AsReadOnlyNumericControl(object value) { return value as GARRERIA.Base.Controls.GARRERIAReadOnlyNumericCom; }
	}

	internal static class NameIdComTryCast
	{
		internal static GARRERIA.Base.Controls.GARRERIANameIDCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIANameIDCom; }
	}

	internal static class HourMinuteCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAHourMinuteCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAHourMinuteCom; }
	}

	internal static class GarreriaColorComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAColorCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAColorCom; }
	}

	internal static class GarreriaButtonCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAButton AsGarreriaButton(object value) { return value as GARRERIA.Base.Controls.GARRERIAButton; }
	}

	internal static class UpDownComTryCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAUpDownCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAUpDownCom; }
	}

	internal static class MruEditComCast
	{
		internal static GARRERIA.Base.Controls.FTSMRUEditCom TryCast(object value) { return value as GARRERIA.Base.Controls.FTSMRUEditCom; }
	}

	internal static class GarreriaLabelCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIALabel TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIALabel; }
	}

	internal static class CalculatorComTryCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIACalculatorCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIACalculatorCom; }
	}

	internal static class VatComCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIAVatCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAVatCom; }
	}

	internal static class PercentComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAPercentCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAPercentCom; }
	}

	internal static class FreeComboComCast
	{
		internal static GARRERIA.Base.Controls.GARRERIAComboCom TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIAComboCom; }
	}

	internal static class RadioButtonCaster
	{
		internal static GARRERIA.Base.Controls.GARRERIARadioButton TryCast(object value) { return value as GARRERIA.Base.Controls.GARRERIARadioButton; }
	}
}
