using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PIT;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.HR;
using System.Data;
using Resources;
namespace GARRERIA.HRMUI.Systems
{
  public partial class FrmHrmOption : FrmBaseForm
  {
    private void LoadOptionControls()
    {
      var setDs = new DataSet();
      var tableManager = GARRERIAMain.TableManager;
      var table1 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80085), StringTable.Get(55744));
      var table2 = tableManager.LoadTableByFilter(setDs, StringTable.Get(25844), StringTable.Get(55744));
      var table3 = tableManager.LoadTableByFilter(setDs, StringTable.Get(3486), StringTable.Get(55744));
      var table4 = tableManager.LoadTableByFilter(setDs, StringTable.Get(25941), StringTable.Get(55744));
      var table5 = tableManager.LoadTableByFilter(setDs, StringTable.Get(26022), StringTable.Get(55744));
      var table6 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80116), StringTable.Get(55744));
      var table7 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80145), StringTable.Get(55744));
      var table8 = tableManager.LoadLocalizedTable(setDs, StringTable.Get(3119), StringTable.Get(80174),
        StringTable.Get(55744));
      var table9 = tableManager.LoadTableByCommand(setDs, StringTable.Get(80253), StringTable.Get(80282),
        StringTable.Get(8117), StringTable.Get(80329));
      var table10 = tableManager.LoadTableByCommand(setDs, StringTable.Get(59753), StringTable.Get(80426),
        StringTable.Get(55744), StringTable.Get(80493));
      var table11 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80612), StringTable.Get(55744));
      var table12 = tableManager.LoadTableByCommand(setDs, StringTable.Get(80627), StringTable.Get(80656),
        StringTable.Get(55744), StringTable.Get(80699));
      var keyTable = setDs.Tables[StringTable.Get(80627)];
      var keyColumns = new DataColumn[IntConstants.Get(27792)];
      keyColumns[IntConstants.Get(27796)] = setDs.Tables[StringTable.Get(80627)].Columns[StringTable.Get(80933)];
      keyTable.PrimaryKey = keyColumns;
      var table13 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80952), StringTable.Get(55744));
      var table14 = tableManager.LoadTableByFilter(setDs, StringTable.Get(80977), StringTable.Get(55744));
      var table15 = tableManager.LoadTableByCommand(setDs, StringTable.Get(8084), StringTable.Get(80994),
        StringTable.Get(8117), StringTable.Get(81045));
      var lisDataSource = new List<ObjectInfo>
      {
        new ObjectInfo(StringTable.Get(81116), StringTable.Get(81133)),
        new ObjectInfo(StringTable.Get(81164), StringTable.Get(81181)),
        new ObjectInfo(StringTable.Get(81210), StringTable.Get(81219)),
        new ObjectInfo(StringTable.Get(81238), StringTable.Get(81257)),
        new ObjectInfo(StringTable.Get(81290), StringTable.Get(81337)),
        new ObjectInfo(StringTable.Get(81370), StringTable.Get(81381)),
        new ObjectInfo(StringTable.Get(81410), StringTable.Get(81429))
      };
      checkListEdit1.Set(GARRERIAMain, lisDataSource, StringTable.Get(3753), StringTable.Get(81514));
      var month = new List<ItemCombobox>();
      for (var i = IntConstants.Get(27800); i <= IntConstants.Get(27808); i += IntConstants.Get(27804))
        month.Add(new ItemCombobox(i.ToString(), string.Concat(StringTable.Get(81523), i.ToString())));
      comboEdit17.Set(month);
      comboEdit2.Set(GARRERIAMain, StringTable.Get(26022), setDs, StringTable.Get(25989), StringTable.Get(26055),
        (ComboComType)IntConstants.Get(27812), IntConstants.Get(27816) != 0);
      comboEdit3.Set(GARRERIAMain, StringTable.Get(26022), setDs, StringTable.Get(25989), StringTable.Get(26055),
        (ComboComType)IntConstants.Get(27820), IntConstants.Get(27824) != 0);
      comboEdit12.Set(GARRERIAMain, StringTable.Get(26022), setDs, StringTable.Get(25989), StringTable.Get(26055),
        (ComboComType)IntConstants.Get(27828), IntConstants.Get(27832) != 0);
      comboEdit5.Set(GARRERIAMain, StringTable.Get(3119), setDs, StringTable.Get(3162), StringTable.Get(3199),
        (ComboComType)IntConstants.Get(27836), IntConstants.Get(27840) != 0);
      comboEdit9.Set(GARRERIAMain, StringTable.Get(3486), setDs, StringTable.Get(3463), StringTable.Get(3509),
        (ComboComType)IntConstants.Get(27844), IntConstants.Get(27848) != 0,
        (GARRERIAComboComMode)IntConstants.Get(27852));
      comboEdit7.Set(GARRERIAMain, StringTable.Get(25941), setDs, StringTable.Get(25922), StringTable.Get(25966),
        (ComboComType)IntConstants.Get(27856), IntConstants.Get(27860) != 0,
        (GARRERIAComboComMode)IntConstants.Get(27864));
      comboEdit8.Set(GARRERIAMain, StringTable.Get(80085), setDs, StringTable.Get(81528), StringTable.Get(81559),
        (ComboComType)IntConstants.Get(27868), IntConstants.Get(27872) != 0);
      comboEdit11.Set(GARRERIAMain, StringTable.Get(25844), setDs, StringTable.Get(25636), StringTable.Get(25881),
        (ComboComType)IntConstants.Get(27876), IntConstants.Get(27880) != 0);
      comboEdit6.Set(GARRERIAMain, StringTable.Get(80612), setDs, StringTable.Get(81594), StringTable.Get(49226),
        (ComboComType)IntConstants.Get(27884), IntConstants.Get(27888) != 0);
      comboEdit14.Set(GARRERIAMain, StringTable.Get(80977), setDs, StringTable.Get(81609), StringTable.Get(81626),
        (ComboComType)IntConstants.Get(27892), IntConstants.Get(27896) != 0);
      comboEdit27.Set(GARRERIAMain, StringTable.Get(80977), setDs, StringTable.Get(81609), StringTable.Get(81626),
        (ComboComType)IntConstants.Get(27900), IntConstants.Get(27904) != 0);
      checkListEdit11.Set(GARRERIAMain, setDs, StringTable.Get(80977), StringTable.Get(81609), StringTable.Get(81626));
      comboEdit15.Set(GARRERIAMain, StringTable.Get(25844), setDs, StringTable.Get(25636), StringTable.Get(25881),
        (ComboComType)IntConstants.Get(27908), IntConstants.Get(27912) != 0);
      comboEdit21.Set(CalcuTypeSabbatical.GetTypeSabbatical(GARRERIAMain));
      comboEdit4.Set(Hr_Contract_Unit_Type.GetListItem(GARRERIAMain));
      comboEdit1.Set(GARRERIAMain, StringTable.Get(80145), setDs, StringTable.Get(81647), StringTable.Get(81674),
        (ComboComType)IntConstants.Get(27916), IntConstants.Get(27920) != 0);
      checkListEdit2.Set(GARRERIAMain, setDs, StringTable.Get(80253));
      checkListEdit4.Set(GARRERIAMain, setDs, StringTable.Get(59753));
      checkListEdit8.Set(GARRERIAMain, setDs, StringTable.Get(59753));
      checkListEdit7.Set(GARRERIAMain, setDs, StringTable.Get(59753));
      checkListEdit9.Set(GARRERIAMain, setDs, StringTable.Get(59753));
      checkListEdit10.Set(GARRERIAMain, setDs, StringTable.Get(59753));
      comboEdit13.Set(GARRERIAMain, StringTable.Get(59753), setDs, StringTable.Get(59722), StringTable.Get(1137),
        (ComboComType)IntConstants.Get(27924), IntConstants.Get(27928) != 0);
      checkListEdit6.Set(GARRERIAMain, setDs, StringTable.Get(80952));
      comboEdit10.Set(Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
      checkListEdit5.Set(GARRERIAMain, Hr_Show_Menu.GetHr_Show_Menu(GARRERIAMain), StringTable.Get(3753),
        StringTable.Get(81514));
      checkListEdit3.Set(GARRERIAMain, setDs, StringTable.Get(80627));
      ModeCombo.Set(Format_Pasword_Payslip.FormatPassWordPayslip(GARRERIAMain));
      comboEdit16.Set(PR_PIT_PERIOD.GetTypePitPeriodKK(GARRERIAMain), IntConstants.Get(27932) != 0);
      comboEdit22.Set(GroupReportNumberFormatType.GetGroupNumberStyleFormat(GARRERIAMain), IntConstants.Get(27936) != 0);
      comboEdit23.Set(GroupReportNumberFormatType.GetGroupNumberStyleFormat(GARRERIAMain), IntConstants.Get(27940) != 0);
      comboEdit24.Set(GroupReportNumberFormatType.GetGroupNumberStyleFormat(GARRERIAMain), IntConstants.Get(27944) != 0);
      comboEdit25.Set(GroupReportNumberFormatType.GetGroupNumberStyleFormat(GARRERIAMain), IntConstants.Get(27948) != 0);
      comboEdit26.Set(GroupReportNumberFormatType.GetGroupNumberStyleFormat(GARRERIAMain), IntConstants.Get(27952) != 0);
      comboEdit28.Set(TypeSecureSocketOptions.GetTypeSecureSocketOptions(GARRERIAMain));
      comboEdit19.Set(GARRERIAMain, StringTable.Get(3119), setDs, StringTable.Get(3162), StringTable.Get(3199),
        (ComboComType)IntConstants.Get(27956), IntConstants.Get(27960) != 0);
      comboEdit20.Set(GARRERIAMain, StringTable.Get(8084), setDs, StringTable.Get(4996), StringTable.Get(1110),
        (ComboComType)IntConstants.Get(27964), IntConstants.Get(27968) != 0);
      textEdit1.Textbox.Properties.Mask.EditMask = StringTable.Get(81705);
      try
      {
        ((PictureEdit)LogoPicture).Image = Functions.LoadLogo(GARRERIAMain);
      }
      catch (Exception)
      {
        // ignored
      }
      try
      {
        ((PictureEdit)SecondLogoPicture).Image = Functions.LoadIconSign(GARRERIAMain, StringTable.Get(82023));
      }
      catch (Exception)
      {
        // ignored
      }
      try
      {
        ((PictureEdit)ThirdLogoPicture).Image = Functions.LoadIconSign(GARRERIAMain, StringTable.Get(82050));
      }
      catch (Exception)
      {
        // ignored
      }
    }
  }
}
