using System.Globalization;
using System.Reflection;
using System.Threading;
using GARRERIA.HRMUI.SI;
using GARRERIA.HRMUI.TimeKeeping;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// HRM: the amounts the social-insurance form D03-TS prints on a machine with the Vietnamese
	/// culture, and the fingerprints of an employee's stored template, which the sensor form
	/// (FrmConnectSensor_V2) reads on opening and writes back when it saves.
	/// </summary>
	public class HrmTests
	{
		[Fact]
		public void InsuranceFormGroupsTheWholePartOfAnAmount()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
			try
			{
				Assert.Equal("1 234 ", new DateHeaderReportA().GetNumber(1234.5m));
				Assert.Equal("1 234 ", new DateHeaderReport().GetNumber(1234.5m));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void SensorFormSavesTheFingersItWasOpenedWith()
		{
			// Right index and left index, as FrmConnectSensor writes them: a two-digit code, the
			// template, "|".
			string template = "01AAA|06BBB|";
			using (FrmConnectSensor_V2 form = new FrmConnectSensor_V2(null, template))
			{
				typeof(FrmConnectSensor_V2).GetMethod("UpdateData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
				Assert.Equal(template, form.Finger_template);
			}
		}
	}
}
