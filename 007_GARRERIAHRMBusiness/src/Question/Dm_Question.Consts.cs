// Names that TraningFunction.cs read as Dm_Question.X.Y.
namespace GARRERIA.HRMBusiness.Question
{
	public partial class Dm_Question
	{
		public const string COL_DM_QUESTION_TYPE_CODE = "COL_DM_QUESTION_TYPE_CODE";
	}
}
