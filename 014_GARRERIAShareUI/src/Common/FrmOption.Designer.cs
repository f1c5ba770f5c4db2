using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
	public partial class FrmOption : FrmBaseForm
	{
		private void LoadOptionValues()
		{
			TextEntry01.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252620));
			TextEntry02.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(10782));
			TextEntry12.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252649));
			TextEntry03.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(6485));
			TextEntry04.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252666));
			TextEntry05.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252683));
			TextEntry06.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(79756));
			TextEntry07.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(27734));
			TextEntry08.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(6511));
			TextEntry09.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252692));
			ComboEntry02.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252723));
			ComboEntry01.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252746));
			ComboEntry03.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252775));
			ComboEntry04.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252806));
			TextEntry10.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252835));
			CheckListEntry01.PopupEdit.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252870));
			CheckEntry01.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252893)));
			CheckEntry11.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252934)));
			CheckEntry09.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(252985)));
			CheckEntry03.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253020)));
			CheckEntry04.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253059)));
			CheckEntry02.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253096)));
			TextEntry11.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(80695));
			CheckEntry05.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253125)));
			CheckEntry08.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253168)));
			CheckEntry06.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253195)));
			CheckEntry07.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(198)));
			UpDownEntry07.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253220));
			CheckEntry10.CheckBox.Checked = BoolUnboxer.UnboxBool(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253249)));
			TextEntry13.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253298));
			TextEntry14.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253341));
			ComboBoxEntry02.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253382));
			ComboBoxEntry01.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253421));
			UpDownOption2.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(76599));
			UpDownOption2.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(76599))));
			UpDownEntry03.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253452));
			UpDownEntry03.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253452))));
			UpDownEntry01.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253491));
			UpDownEntry01.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253491))));
			UpDownEntry05.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253534));
			UpDownEntry05.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253534))));
			UpDownEntry04.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253561));
			UpDownEntry04.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253561))));
			UpDownEntry06.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253598));
			UpDownEntry06.MinValue = IntToDecimalConverter.IntToDecimal(IntCaster.UnboxInt(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(253598))));
		}
	}
}
