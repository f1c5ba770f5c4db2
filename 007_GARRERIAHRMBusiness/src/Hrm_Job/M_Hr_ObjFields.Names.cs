// Names that Hr_Employee_Task_Assign_Gantt.cs read as M_Hr_ObjFields.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class M_Hr_ObjFields
	{
		public const string _ActualEndDate = "_ActualEndDate";
		public const string _ActualStartDate = "_ActualStartDate";
		public const string _ApprovedDate = "_ApprovedDate";
		public const string _ApprovedLevel = "_ApprovedLevel";
		public const string _ApprovedNodeID = "_ApprovedNodeID";
		public const string _ApprovedOption = "_ApprovedOption";
		public const string _ApprovedPersonal = "_ApprovedPersonal";
		public const string _ApprovedResult = "_ApprovedResult";
		public const string _ApprovedUserID = "_ApprovedUserID";
		public const string _AreaID = "_AreaID";
		public const string _Attachment = "_Attachment";
		public const string _Author = "_Author";
		public const string _CodeSetting = "_CodeSetting";
		public const string _Comment = "_Comment";
		public const string _CompanyCode = "_CompanyCode";
		public const string _CreatedDate = "_CreatedDate";
		public const string _CreatedNodeID = "_CreatedNodeID";
		public const string _CreatedUserID = "_CreatedUserID";
		public const string _CustomerCode = "_CustomerCode";
		public const string _CustomerID = "_CustomerID";
		public const string _DeletedDate = "_DeletedDate";
		public const string _DeletedNodeID = "_DeletedNodeID";
		public const string _DeletedUserID = "_DeletedUserID";
		public const string _DeptID = "_DeptID";
		public const string _DetailGuid = "_DetailGuid";
		public const string _EmployeeID = "_EmployeeID";
		public const string _ExpectedDurationDay = "_ExpectedDurationDay";
		public const string _ExpectedDurationHour = "_ExpectedDurationHour";
		public const string _ExpectedDurationMinute = "_ExpectedDurationMinute";
		public const string _ExpectedEndDate = "_ExpectedEndDate";
		public const string _ExpectedStartDate = "_ExpectedStartDate";
		public const string _GuidAuthor = "_GuidAuthor";
		public const string _IsDisabled = "_IsDisabled";
		public const string _Isdeleted = "_Isdeleted";
		public const string _Kind = "_Kind";
		public const string _LastEditedDate = "_LastEditedDate";
		public const string _LastEditedNode = "_LastEditedNode";
		public const string _LastEditedUserID = "_LastEditedUserID";
		public const string _Level = "_Level";
		public const string _ListApproved = "_ListApproved";
		public const string _ListID = "_ListID";
		public const string _ModuleID = "_ModuleID";
		public const string _NodeID = "_NodeID";
		public const string _ParentGuid = "_ParentGuid";
		public const string _ParentID = "_ParentID";
		public const string _Percentage = "_Percentage";
		public const string _Priority = "_Priority";
		public const string _ProjectId = "_ProjectId";
		public const string _ProjectName = "_ProjectName";
		public const string _ProjectType = "_ProjectType";
		public const string _RecordGuid = "_RecordGuid";
		public const string _Remark = "_Remark";
		public const string _ReviewedDate = "_ReviewedDate";
		public const string _ReviewedNodeID = "_ReviewedNodeID";
		public const string _ReviewedPersonal = "_ReviewedPersonal";
		public const string _ReviewedUserID = "_ReviewedUserID";
		public const string _SortOrder = "_SortOrder";
		public const string _Status = "_Status";
		public const string _StepId = "_StepId";
		public const string _SupportUserID = "_SupportUserID";
		public const string _Tags = "_Tags";
		public const string _TranStatus = "_TranStatus";
		public const string _Type = "_Type";
		public const string _UserID = "_UserID";
		public const string _WorkLocation = "_WorkLocation";
	}
}
