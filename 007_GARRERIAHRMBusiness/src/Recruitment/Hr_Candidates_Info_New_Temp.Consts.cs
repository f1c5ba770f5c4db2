// Members that Hr_Candidates_Info_New_Temp reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Info_New_Temp
	{
		public bool c318d65e171e6f377f8f47c83e23b4a7d;
		public string c96c44b3bf9682fbf17f9cfcf5b2b879e;
		public const string cc15dcdd69fe85a691d1532b3646362dd = "";
	}
}
