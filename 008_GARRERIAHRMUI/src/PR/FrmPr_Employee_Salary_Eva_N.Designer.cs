#pragma warning disable 1591

using GARRERIA.HRMBusiness.PR;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_N
    {
        public void BindGrid()
        {
            grid.CreateGrid(salaryEvaBusiness.DataSet, salaryEvaBusiness.DataTable, salaryEvaBusiness.TableName);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(144908) != 0, IntConstants.Get(144912) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(144916) != 0, IntConstants.Get(144920) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(144924) != 0, IntConstants.Get(144928) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(144932) != 0, IntConstants.Get(144936) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(144940) != 0, IntConstants.Get(144944) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(144948) != 0, IntConstants.Get(144952) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(45140)), IntConstants.Get(144956) != 0, IntConstants.Get(144960) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(144964) != 0, IntConstants.Get(144968) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(59603)), IntConstants.Get(144972) != 0, IntConstants.Get(144976) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(144980) != 0, IntConstants.Get(144984) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(144988) != 0, IntConstants.Get(144992) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381620)), IntConstants.Get(144996) != 0, IntConstants.Get(145000) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(3463)), IntConstants.Get(145004) != 0, IntConstants.Get(145008) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(145012) != 0, IntConstants.Get(145016) != 0);
            grid.SetComboMultiColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(3536)), salaryEvaBusiness.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (GARRERIA.Base.Controls.ComboComType)IntConstants.Get(145020), IntConstants.Get(145024) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(145028) != 0, IntConstants.Get(145032) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(25989)), IntConstants.Get(145036) != 0, IntConstants.Get(145040) != 0);
            grid.SetDateColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(69162)), "", "");
            grid.SetDateColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(26092)), "", "");
            grid.SetDateColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381662)), "", "");
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381689)), IntConstants.Get(145044));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381722)), IntConstants.Get(145048));
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(145052) != 0, IntConstants.Get(145056) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(10948)), IntConstants.Get(145060) != 0, IntConstants.Get(145064) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(10969)), IntConstants.Get(145068) != 0, IntConstants.Get(145072) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381641)), IntConstants.Get(145076) != 0, IntConstants.Get(145080) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412644)), IntConstants.Get(145084) != 0, IntConstants.Get(145088) != 0);
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412665)), IntConstants.Get(145092) != 0, IntConstants.Get(145096) != 0);
            grid.SetDateColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(93145)), "", "");
            grid.SetDateColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(93164)), "", "");
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412686)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412686), IntConstants.Get(145100) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412695)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412695), IntConstants.Get(145104) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412704)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412704), IntConstants.Get(145108) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412713)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412713), IntConstants.Get(145112) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412722)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412722), IntConstants.Get(145116) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412731)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412731), IntConstants.Get(145120) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412740)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412740), IntConstants.Get(145124) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412749)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412749), IntConstants.Get(145128) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412758)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412758), IntConstants.Get(145132) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412767)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412767), IntConstants.Get(145136) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412776)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412776), IntConstants.Get(145140) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412785)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412785), IntConstants.Get(145144) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412794)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412794), IntConstants.Get(145148) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412803)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412803), IntConstants.Get(145152) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412812)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412812), IntConstants.Get(145156) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412821)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412821), IntConstants.Get(145160) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412830)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412830), IntConstants.Get(145164) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412839)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412839), IntConstants.Get(145168) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412848)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412848), IntConstants.Get(145172) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412857)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412857), IntConstants.Get(145176) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412866)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412866), IntConstants.Get(145180) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412875)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412875), IntConstants.Get(145184) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412884)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412884), IntConstants.Get(145188) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412893)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412893), IntConstants.Get(145192) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412902)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412902), IntConstants.Get(145196) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412911)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412911), IntConstants.Get(145200) != 0));
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(412920)), (int)salaryEvaBusiness.GetDecimalPlaces(StringTable.Get(412920), IntConstants.Get(145204) != 0));
            for (int i = IntConstants.Get(145208); i < Pr_Employee_Salary_Eva_N.ARR_LIST_COLUMN_TMP.Length; i += IntConstants.Get(145232))
            {
                grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(Pr_Employee_Salary_Eva_N.ARR_LIST_COLUMN_TMP[i].Substring(IntConstants.Get(145212), Pr_Employee_Salary_Eva_N.ARR_LIST_COLUMN_TMP[i].Length - IntConstants.Get(145216))), (int)salaryEvaBusiness.GetDecimalPlaces(Pr_Employee_Salary_Eva_N.ARR_LIST_COLUMN_TMP[i].Substring(IntConstants.Get(145220), Pr_Employee_Salary_Eva_N.ARR_LIST_COLUMN_TMP[i].Length - IntConstants.Get(145224)), IntConstants.Get(145228) != 0));
            }
            grid.SetCheckColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381588)));
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(93179)), IntConstants.Get(145236) != 0, IntConstants.Get(145240) != 0);
            grid.SetDateTimeColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(4662)), StringTable.Get(383676));
            grid.SetTextColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(4689)), IntConstants.Get(145244) != 0, IntConstants.Get(145248) != 0);
            grid.SetNumberColumn(salaryEvaBusiness.GetFieldInfo(StringTable.Get(381544)), IntConstants.Get(145252));
            grid.BindData();
            grid.DoubleClick += new System.EventHandler(HandleEmptyEvent);
        }
    }
}

#pragma warning restore 1591
