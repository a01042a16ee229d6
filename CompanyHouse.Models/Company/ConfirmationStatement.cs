/*
 * Confirmation statement due and made-up-to dates as text, plus an overdue flag that defaults to
 * false.
 */
namespace CompanyHouse.Models.Company
{
    public class ConfirmationStatement
    {
        public string next_due { get; set; }
        public string last_made_up_to { get; set; }
        public string next_made_up_to { get; set; }
        public bool overdue { get; set; }
    }
}
