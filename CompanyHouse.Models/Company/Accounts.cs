/*
 * Groups the last and next accounts, due dates, an overdue flag and the reference date for a
 * company.
 */
namespace CompanyHouse.Models.Company
{
    public class Accounts
    {
        public LastAccounts last_accounts { get; set; }
        public string next_due { get; set; }
        public NextAccounts next_accounts { get; set; }
        public string next_made_up_to { get; set; }
        /// <summary>
        /// Non-nullable bool, so absent input leaves it false.
        /// </summary>
        public bool overdue { get; set; }
        public AccountingReferenceDate accounting_reference_date { get; set; }
    }
}
