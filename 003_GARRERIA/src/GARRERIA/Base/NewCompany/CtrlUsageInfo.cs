/*
 * Lets the user pick the CRM and commercial master companies and usage flags, then writes them to
 * system variables. The constructor builds the controls, loads the company table into both combos
 * and only then fills values from system variables, so the saved codes have rows to match. Three
 * handlers keep the commercial combo tied to the CRM combo whenever the global master is off.
 * SetInfo must be called by the owner to save; nothing is saved while the user edits.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.Base.NewCompany
{
  public partial class CtrlUsageInfo : GARRERIAUserControl
  {
    public CtrlUsageInfo(GARRERIAMain ftsmain) : base(ftsmain)
    {
      Init();
      LoadLayout(GARRERIAMain);

      CreateSourceCompanyCRM();
      FillInfo();
    }

    /// <summary>
    /// Both combos share one DataSet loaded from the "CompanyMg" table, showing CompanyName and
    /// storing CompanyCode.
    /// </summary>
    private void CreateSourceCompanyCRM()
    {
      DataSet ccrm = new DataSet();
      DataTable dt = GARRERIAMain.TableManager.LoadOrganizationTable(ccrm, "CompanyMg");
      garreriaComboCom1.Set(GARRERIAMain, "CompanyMg", ccrm, "CompanyName", "CompanyCode", ComboComType.NameOnly, false);
      garreriaComboCom2.Set(GARRERIAMain, "CompanyMg", ccrm, "CompanyName", "CompanyCode", ComboComType.NameOnly, false);
    }

    /// <summary>
    /// Unchecking the global master locks the commercial combo and makes it mirror the CRM
    /// selection.
    /// </summary>
    private void garreriaCheckCom1_CheckedChanged(object sender, EventArgs e)
    {
      if (garreriaCheckCom1.CheckBox.Checked)
      {
        garreriaComboCom2.Enabled = true;
      }
      else
      {
        garreriaComboCom2.Enabled = false;
        garreriaComboCom2.ComboBox.EditValue = garreriaComboCom1.ComboBox.EditValue;
      }
    }

    private void FillInfo()
    {
      garreriaComboCom1.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CodigoMaestroCRM");
      garreriaComboCom2.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CodigoMaestroComercial");
      // The cast expects the variable to hold a boolean.
      garreriaCheckCom5.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("HabilitarConsultaMaestroGlobal");
      garreriaCheckCom1.CheckBox.Checked = true;
      garreriaCheckCom3.CheckBox.Checked = true;
      // This runs after the global master is checked, so the commercial combo follows that
      // checkbox whatever the handler did.
      garreriaComboCom2.Enabled = garreriaCheckCom1.CheckBox.Checked;
    }


    public void SetInfo()
    {

      // Runs first so the commercial code written next already reflects any copy from the CRM
      // combo.
      ReviewCodigoComercialCRM();

      // ToString is called directly, so both combos need a selected value here.
      GARRERIAMain.SystemVars.SetSystemVarString("CodigoMaestroCRM", garreriaComboCom1.ComboBox.EditValue.ToString());
      GARRERIAMain.SystemVars.SetSystemVarString("CodigoMaestroComercial", garreriaComboCom2.ComboBox.EditValue.ToString());
      GARRERIAMain.SystemVars.SetSystemVarBool("HabilitarConsultaMaestroGlobal", garreriaCheckCom5.CheckBox.Checked);
      GARRERIAMain.SystemVars.SetSystemVarBool("HabilitarGuardadoHistoricos", garreriaCheckCom3.CheckBox.Checked);
      GARRERIAMain.SystemVars.SetSystemVarBool("HabilitarEncriptadoDeDatos", garreriaCheckCom4.CheckBox.Checked);


      // If no radio button is checked, TipoManejoConsecutivos keeps its previous value. The
      // designer starts with "Individual por empresa" checked.
      if (garreriaRadioButton2.Checked)
      {
        GARRERIAMain.SystemVars.SetSystemVarString("TipoManejoConsecutivos", "Cerrado por empresa");
      }

      if (garreriaRadioButton1.Checked)
      {
        GARRERIAMain.SystemVars.SetSystemVarString("TipoManejoConsecutivos", "Cerrado General");
      }

      if (garreriaRadioButton3.Checked)
      {
        GARRERIAMain.SystemVars.SetSystemVarString("TipoManejoConsecutivos", "General del sitio");
      }

      if (garreriaRadioButton4.Checked)
      {
        GARRERIAMain.SystemVars.SetSystemVarString("TipoManejoConsecutivos", "Individual por empresa");
      }

      if (!garreriaCheckCom1.CheckBox.Checked)
      {
        // Single quotes in the code are doubled before it is placed inside the SQL literal.
        var sqlC = "SET @CodeComercialCompany = '" + garreriaComboCom1.ComboBox.EditValue.ToString().Replace("'", "''") + "'";
        int rescrm = GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(sqlC));
      }

    }

    /// <summary>
    /// Example: with the CRM master checked but the global master unchecked, the commercial code is
    /// overwritten with the CRM code.
    /// </summary>
    private void ReviewCodigoComercialCRM()
    {
      if (!garreriaCheckCom5.CheckBox.Checked || !garreriaCheckCom1.CheckBox.Checked)
      {
        garreriaComboCom2.ComboBox.EditValue = garreriaComboCom1.ComboBox.EditValue;
      }
    }

    private void garreriaComboCom1_ComboChange(object sender, EventArgs e)
    {
      if (!garreriaCheckCom1.CheckBox.Checked)
      {
        garreriaComboCom2.ComboBox.EditValue = garreriaComboCom1.ComboBox.EditValue;
      }
    }

    /// <summary>
    /// Only the enabled state of the global master box changes, not its checked state;
    /// ReviewCodigoComercialCRM tests both boxes for that reason.
    /// </summary>
    private void garreriaCheckCom5_CheckedChanged(object sender, EventArgs e)
    {
      if (garreriaCheckCom5.CheckBox.Checked)
      {
        garreriaCheckCom1.Enabled = true;
      }
      else
      {
        garreriaCheckCom1.Enabled = false;
      }
    }
  }
}
