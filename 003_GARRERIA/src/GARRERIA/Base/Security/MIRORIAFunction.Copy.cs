namespace GARRERIA.Base.Security
{
    public partial class MIRORIAFunction
    {
        /// <summary>
        /// Copies a function of this library (the business classes pass the shared
        /// MIRORIAFunctionCollection.CRUD_* entries), its rights included.
        /// </summary>
        public MIRORIAFunction(MIRORIAFunction mMIRORIAFunction)
        {
            Name = mMIRORIAFunction.Name;
            FunctionGroupId = mMIRORIAFunction.FunctionGroupId;
            ProjectId = mMIRORIAFunction.ProjectId;
            ModuleId = mMIRORIAFunction.ModuleId;
            FuncType = mMIRORIAFunction.FuncType;
            Comments = mMIRORIAFunction.Comments;
            IsView = mMIRORIAFunction.IsView;
            IsAddNew = mMIRORIAFunction.IsAddNew;
            IsEdit = mMIRORIAFunction.IsEdit;
            IsDelete = mMIRORIAFunction.IsDelete;
            IsExecutte = mMIRORIAFunction.IsExecutte;
        }
    }
}
