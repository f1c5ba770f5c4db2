// Members that Hr_Training_Course reads and that no piece of the class declares.
using System;
namespace GARRERIA.HRMBusiness.Training
{
	public partial class Hr_Training_Course
	{
		public string START_DATE;
		public string TRAINING_COURSE_ID;
		public string TRAINING_COURSE_NAME;
	}
}
