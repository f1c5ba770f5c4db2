/*
 * Carries a command's outcome: a success flag and a message text.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class ExecuteCommandResponse
    {
        public ExecuteCommandResponse()
        {

        }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
