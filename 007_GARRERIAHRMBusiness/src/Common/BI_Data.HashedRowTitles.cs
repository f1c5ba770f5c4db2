// Members the other pieces of BI_Data use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.Common
{
    partial class BI_Data
    {
        // Row titles read from the packed texts (not in the tree): they read as empty.
        private string c9daefb2700f8c4fca7c5e57d7c4baa90 = string.Empty;
        private string c7f07d7b0955f7234144cd956f6293b7b = string.Empty;
        private string c89f7d95de455c44983a6dfb67680e8c7 = string.Empty;
    }
}
