/*
 * Lists transaction and message kinds as one enum whose members take implicit values counted up
 * from zero.
 */
namespace RalsaTia
{
    public enum TransactionType
    {
        /// <summary>
        /// Equals 0 and Text equals 22, so inserting or reordering members shifts every later
        /// value.
        /// </summary>
        transaction_billing,
        transaction_order,
        transaction_reward,
        transaction_contract,
        transaction_booking,
        transaction_membership,
        transaction_event,
        transaction_transaction,
        transaction_account,
        transaction_internal,
        transaction_partnership,
        transaction_education,
        transaction_rating,
        request_user_info,
        media,
        buttons,
        SendMessage,
        EMPLOYEE_MANAGE,
        Group3,
        HR_PR,
        List,
        PR_MessagePayrollToEmployee,
        Text
    };
}
