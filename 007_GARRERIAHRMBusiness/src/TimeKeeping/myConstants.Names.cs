// Names that Device_Remote_Connections.10.cs read as myConstants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class myConstants
    {
        public const string Boolean_False = "Boolean_False";
        public const string Boolean_True = "Boolean_True";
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
        public const string Index_0 = "Index_0";
        public const string Index_1 = "Index_1";
        public const string Index_10 = "Index_10";
        public const string Index_11 = "Index_11";
        public const string Index_12 = "Index_12";
        public const string Index_13 = "Index_13";
        public const string Index_14 = "Index_14";
        public const string Index_2 = "Index_2";
        public const string Index_3 = "Index_3";
        public const string Index_4 = "Index_4";
        public const string Index_5 = "Index_5";
        public const string Index_6 = "Index_6";
        public const string Index_7 = "Index_7";
        public const string Index_8 = "Index_8";
        public const string Index_9 = "Index_9";
        public const string Method_CheckExtMachines = "Method_CheckExtMachines";
        public const string Method_InsertOrUpdateRemote = "";
        public const string Method_pro_Remote_MachineNumber_Generate = "Method_pro_Remote_MachineNumber_Generate";
        public const string One_Number = "One_Number";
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
        public const bool Zero_Number = false;
    }
}
