namespace GARRERIA.Global.Security
{
    public partial class MIRORIAFunction
    {
        public MIRORIAFunction()
        {
        }

        public MIRORIAFunction(string name, string functionGroupId, string projectId, string moduleId, string funcType, string comments)
        {
            Name = name;
            FunctionGroupId = functionGroupId;
            ProjectId = projectId;
            ModuleId = moduleId;
            FuncType = funcType;
            Comments = comments;
        }
    }
}
