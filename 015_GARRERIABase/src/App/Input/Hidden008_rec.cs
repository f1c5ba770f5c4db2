// Helpers of the packed-resource kind that part 008's Recruitment, PR_ITEM, JobOfferManagement,
// Training and EVALUATION screens call (namespace Resources, as HiddenResources.cs in 008) and the
// other Hidden files do not hold. Same policy as PackedStringTable: no payload, nothing decoded;
// each does only what its name states (an array of the given length, a cast to the named type, a
// Rectangle as RectangleF, a boxed flag as bool); the form holder holds no form, as ObjectHolder in 008.

namespace Resources
{
	internal static class LayoutItemArrayFactory
	{
		internal static DevExpress.XtraLayout.BaseLayoutItem[] CreateArray(int length)
		{
			return new DevExpress.XtraLayout.BaseLayoutItem[length];
		}
	}

	internal static class Converter
	{
		internal static System.Drawing.RectangleF ConvertRectangleToRectangleF(System.Drawing.Rectangle value)
		{
			return value;
		}
	}

	internal static class BaseFormHolder
	{
		internal static GARRERIA.Base.Forms.GARRERIAForm Form { get { return null; } }
	}

	internal static class BoolUnboxer
	{
		internal static bool Unbox(object value)
		{
			return System.Convert.ToBoolean(value);
		}
	}

	internal static class HrTrainingCourseManagerCast
	{
		internal static GARRERIA.HRMBusiness.Training.Hr_Training_Course_Manager Cast(object value)
		{
			return (GARRERIA.HRMBusiness.Training.Hr_Training_Course_Manager)value;
		}
	}

	internal static class CandidatesExperienceCaster
	{
		internal static GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Experience Cast(object value)
		{
			return (GARRERIA.HRMBusiness.Recruitment.Hr_Candidates_Experience)value;
		}
	}
}
