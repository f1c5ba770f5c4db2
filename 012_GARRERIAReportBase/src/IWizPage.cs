/*
 * Declares page callbacks: three return bool, while back and next return strings.
 */
namespace GARRERIA.ReportBase
{
	public interface IWizPage
	{
		#region Public Methods

		bool OnKillActive();
		bool OnSetActive();
		string OnWizardBack();
		string OnWizardNext();
		bool OnWizardFinish();

		#endregion Public Methods
	}
}
