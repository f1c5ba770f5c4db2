// Names that Device_Remote_Connections.RemoteMachineRegister.cs read as myConstants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class myConstants
    {
        public const bool Boolean_False = false;
        public const bool Boolean_True = true;
        public const string Empty_System_Data_Object = "Empty_System_Data_Object";
        public const string Field_Country = "Field_Country";
        public const string Field_Description = "Field_Description";
        public const string Field_Device = "Field_Device";
        public const string Field_Key = "Field_Key";
        public const string Field_MachineAliasName = "Field_MachineAliasName";
        public const string Field_MachinesCommand = "";
        public const string Field_ModifyDate = "Field_ModifyDate";
        public const string Field_ProFireCommand = "";
        public const string Field_Project = "Field_Project";
        public const string Field_SearchVersionNumber = "Field_SearchVersionNumber";
        public const string Field_Serialnumber = "Field_Serialnumber";
        public const string Field_Usage = "Field_Usage";
        public const int Index_0 = 0;
        public const int Index_1 = 0;
        public const int Index_10 = 0;
        public const int Index_11 = 0;
        public const int Index_12 = 0;
        public const int Index_13 = 0;
        public const int Index_14 = 0;
        public const int Index_2 = 0;
        public const int Index_3 = 0;
        public const int Index_4 = 0;
        public const int Index_5 = 0;
        public const int Index_6 = 0;
        public const int Index_7 = 0;
        public const int Index_8 = 0;
        public const int Index_9 = 0;
        public const string Method_CheckExtMachines = "Method_CheckExtMachines";
        public const string Method_InsertOrUpdateRemote = "";
        public const string Method_pro_Remote_MachineNumber_Generate = "Method_pro_Remote_MachineNumber_Generate";
        public const int One_Number = 1;
        public const string Param_MchNumberGenerate_SerialNumber = "Param_MchNumberGenerate_SerialNumber";
        public const string Param_SerialNumber = "Param_SerialNumber";
        public const string Pro_Remote_MchNumberGenerate_Already_Exists = "Pro_Remote_MchNumberGenerate_Already_Exists";
        public const string Pro_Remote_MchNumberGenerate_Check = "Pro_Remote_MchNumberGenerate_Check";
        public const string Pro_Remote_MchNumberGenerate_Get_Number = "Pro_Remote_MchNumberGenerate_Get_Number";
        public const string Query_Check_Remote_Connections = "";
        public const bool Query_Default_Description = false;
        public const bool Query_Default_MachineAliasName = false;
        public const bool Query_Default_Value = false;
        public const string Query_Insert_Remote_Connections = "";
        public const string Query_Insert_at_myMachinesSearchVersionNuber = "";
        public const string Query_S000 = "";
        public const string Query_Update_Remote_Connections = "";
        public const string Query_Values = "";
        public const string Query_at_Country = "";
        public const string Query_at_Description = "";
        public const string Query_at_Device = "";
        public const string Query_at_ForeignModifyDate = "";
        public const string Query_at_MachineAliasName = "";
        public const string Query_at_MachinesCommand = "";
        public const string Query_at_ProFireCommand = "";
        public const string Query_at_Project = "";
        public const string Query_at_Serialnumber = "";
        public const string Query_at_Usage = "";
        public const string Symbol_CloseParenthesis = "Symbol_CloseParenthesis";
        public const int Zero_Number = 0;
    }
}
