using System;
using System.Collections.Generic;

namespace GARRERIA.Global.Security
{
    /// <summary>
    /// A function of the shared (global) library, copied into GARRERIA.Base.Security.MIRORIAFunction
    /// by its converting constructor.
    /// </summary>
    [Serializable]
    public partial class MIRORIAFunction
    {
        public string Name;
        public string FunctionGroupId;
        public string ProjectId;
        public string ModuleId;
        public string FuncType;
        public string Comments;
    }

    /// <summary>
    /// The shared library's functions. Its entries are not in the source tree: GetFunctionList
    /// adds none to the list it is given and returns that list.
    /// </summary>
    public static partial class MIRORIAFunctionCollection
    {
        public static List<MIRORIAFunction> GetFunctionList(List<MIRORIAFunction> functions)
        {
            return functions;
        }
    }
}
