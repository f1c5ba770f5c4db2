#region using


#endregion using

namespace GARRERIA.HRMUI.Systems
{
    /// <summary>
    /// Lớp xử lý các tham số khi hệ thống vừa khởi động
    /// </summary>
    public partial class HRMStartProcedure : GARRERIA.Base.Systems.StartProcedures
    {
        /// <summary>
        /// Set only by the constructor; no null check, so it holds whatever main context was passed
        /// in.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain garreriaMain = null;//đối tượng GARRERIAMain của hệ thống
        /// <summary>
        /// Keeps the main system context for the start-up steps.
        /// </summary>
        public HRMStartProcedure(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            garreriaMain = ftsmain;
            this.ftsmain = ftsmain;
        }
    }
}
