// Fields of Pr_Employee_Salary_Sp that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Employee_Salary_Sp
    {
        private string c04c5fe441e424bb853538bbebdae891b;
        private DateTime c30e3bd642768c90a4d08b3844ce16685;
        private string c4555bab9772e9527d7ea648da9a97aae;
        private decimal c6231339d81fe3c5289739e0dd31b14dc;
        private bool c63c2f0cd7b1b27bef9e1da9623eb0d85;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private string cc90128dac88f8dc34074cc89f920ab87;
        private string ccd280f88b4a12db4546de7d42cc47412;
    }
}
