using System.Threading.Tasks;
using GARRERIA.ShareUI.Common.Email;
using Xunit;

namespace GARRERIA.Tests
{
	/// <summary>
	/// The address check that sending an e-mail runs on every recipient (EmailManager.Send): an
	/// address typed without its "@domain" is refused at once, a plain address is taken.
	/// </summary>
	public class EmailTests
	{
		[Fact]
		public void AddressCheckAnswersAtOnce()
		{
			Task<bool> check = Task.Run(() => EmailManager.CheckValidEmail("nguyenvanan.ketoantruong.congtyabc"));
			Assert.True(check.Wait(10000), "the address check did not end within 10 s");
			Assert.False(check.Result);
			Assert.True(EmailManager.CheckValidEmail("nguyen.van.an@congtyabc.com.vn"));
		}

		[Fact]
		public void EmailSettingsCopyKeepsTheSettings()
		{
			GARRERIA.Global.Business.ShareBusiness.Prints.EmailObject settings = new GARRERIA.Global.Business.ShareBusiness.Prints.EmailObject();
			settings.Host = "smtp.congtyabc.com.vn";
			settings.Port = 587;
			object copy = settings.Copy();
			Assert.NotSame(settings, copy);
			Assert.Equal("smtp.congtyabc.com.vn", ((GARRERIA.Global.Business.ShareBusiness.Prints.EmailObject)copy).Host);
			Assert.Equal(587, ((GARRERIA.Global.Business.ShareBusiness.Prints.EmailObject)copy).Port);
		}
	}
}
