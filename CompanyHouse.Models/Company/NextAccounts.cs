/*
 * Period bounds and due date of the next accounts as text, with an overdue flag.
 */
namespace CompanyHouse.Models.Company
{
    public class NextAccounts
    {
        public string period_end_on { get; set; }
        public string due_on { get; set; }
        public bool overdue { get; set; }
        public string period_start_on { get; set; }
    }
}
