namespace GARRERIA.Base.Controls
{
	public partial class GARRERIADataGrid
	{
		/// <summary>
		/// The date-and-time format with the 24-hour clock that SetDateTimeColumn shows by default.
		/// </summary>
		public string DateTime24HourTimeReadOnly
		{
			get { return "dd/MM/yyyy HH:mm"; }
		}
	}
}
