namespace GARRERIA.HRMBusiness.TR {
	public partial class Hr_Request_Claim_Overtime_List {
		/// <summary>
		/// The flag LoadFields passes with each imported and exported column: the columns of this
		/// list stay nullable, as FieldManager.GetFieldInfo's default has them.
		/// </summary>
		bool UsageInsertExport() {
			return true;
		}
	}
}
