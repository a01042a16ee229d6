/*
 * Period bounds, type and made-up-to date of the most recent accounts, all as strings.
 */
namespace CompanyHouse.Models.Company
{
    public class LastAccounts
    {
        public string period_end_on { get; set; }
        public string type { get; set; }
        public string made_up_to { get; set; }
        public string period_start_on { get; set; }
    }
}
