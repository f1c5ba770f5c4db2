/*
 * Holds one security function's identity fields and the five permission flags derived from its
 * type string. Both constructors copy the identity fields, from separate values or from a
 * GARRERIA.Global.Security.MIRORIAFunction. They then set the flags with the same rules. CRUD
 * grants view, add, edit and delete. Execu grants view and execute. Any other value, including
 * ViewExecu, Admin or null, leaves all five flags false. The comparison is ordinal and
 * case-sensitive, so "crud" grants nothing.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Global.Security;
using System;

namespace GARRERIA.Base.Security
{
    [Serializable]
    public partial class MIRORIAFunction
    {
        public string Name;
        public string FunctionGroupId;
        public string ProjectId;
        public string ModuleId;
        public string FuncType;
        public string Comments;

        /// <summary>
        /// These flags are set only by the constructors, but as public fields callers can change
        /// them later.
        /// </summary>
        public bool IsView;
        public bool IsAddNew;
        public bool IsEdit;
        public bool IsDelete;
        public bool IsExecutte;

        public MIRORIAFunction(string name, string functionGroupId, string projectId, string moduleId,
            string funcType, string comments)
        {
            Name = name;
            FunctionGroupId = functionGroupId;
            ProjectId = projectId;
            ModuleId = moduleId;
            FuncType = funcType;
            Comments = comments;
            // String == compares values here, so funcType must exactly match the constant's text.
            if (funcType == MIRORIAFunctionType.TYPE_CRUD)
            {
                IsView = true;
                IsAddNew = true;
                IsEdit = true;
                IsDelete = true;
                IsExecutte = false;
            }
            else if (funcType == MIRORIAFunctionType.TYPE_EXECU)
            {
                IsView = true;
                IsAddNew = false;
                IsEdit = false;
                IsDelete = false;
                IsExecutte = true;
            }
            else
            {
                // This branch also catches TYPE_VIEWEXECU and TYPE_Admin, which get no permissions
                // from this mapping.
                IsView = false;
                IsAddNew = false;
                IsEdit = false;
                IsDelete = false;
                IsExecutte = false;
            }
        }

        /// <summary>
        /// The flags are recomputed from FuncType instead of being read from the source object, so
        /// any change to the mapping must be made in both constructors.
        /// </summary>
        public MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunction mMIRORIAFunction)
        {
            Name = mMIRORIAFunction.Name;
            FunctionGroupId = mMIRORIAFunction.FunctionGroupId;
            ProjectId = mMIRORIAFunction.ProjectId;
            ModuleId = mMIRORIAFunction.ModuleId;
            FuncType = mMIRORIAFunction.FuncType;
            Comments = mMIRORIAFunction.Comments;
            if (mMIRORIAFunction.FuncType == MIRORIAFunctionType.TYPE_CRUD)
            {
                IsView = true;
                IsAddNew = true;
                IsEdit = true;
                IsDelete = true;
                IsExecutte = false;
            }
            else if (mMIRORIAFunction.FuncType == MIRORIAFunctionType.TYPE_EXECU)
            {
                IsView = true;
                IsAddNew = false;
                IsEdit = false;
                IsDelete = false;
                IsExecutte = true;
            }
            else
            {
                IsView = false;
                IsAddNew = false;
                IsEdit = false;
                IsDelete = false;
                IsExecutte = false;
            }
        }
    }
}
