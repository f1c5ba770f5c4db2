// More members the pieces of Import_CV_Employee use and no piece of the first commit declares: the date
// read from a cell, the business objects the rows are imported into and the text of a finished row.
using System;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Import_CV_Employee
    {
        private DateTime _NCS;
        private DateTime dtDateImport;
        private string sDone = string.Empty;
        private Hr_Employee_Infor _hr_Employee_Infor;
        private Hr_Employee_Contract _hr_Employee_Contract;
        private Hr_Employee_Position _hr_Employee_Position;
        private ObjectBase dtEducation;
        private ObjectBase dtCerfitication;
        private ObjectBase dtHealth;
        private ObjectBase dtContact;
        private ObjectBase dtHistory;
        private ObjectBase dtRewards;
        private ObjectBase dtPolitics;
        private ObjectBase dtWork;
    }
}
