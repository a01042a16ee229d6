/*
 * Day and month of the accounting reference date, both kept as unparsed strings.
 */
namespace CompanyHouse.Models.Company
{
    public class AccountingReferenceDate
    {
        public string day { get; set; }
        public string month { get; set; }
    }
}
