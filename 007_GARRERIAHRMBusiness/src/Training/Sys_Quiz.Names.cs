// Names that TraningFunction.cs read as Sys_Quiz.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Sys_Quiz
	{
		public const string COL_SYS_QUIZS_ANSDAP = "COL_SYS_QUIZS_ANSDAP";
		public const string COL_SYS_QUIZS_ANSIMG = "COL_SYS_QUIZS_ANSIMG";
		public const string COL_SYS_QUIZS_GIAITHICH = "COL_SYS_QUIZS_GIAITHICH";
		public const string COL_SYS_QUIZS_IMG_MP3 = "COL_SYS_QUIZS_IMG_MP3";
	}
}
