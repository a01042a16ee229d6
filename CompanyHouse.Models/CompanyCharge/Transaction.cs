/*
 * Same shape as the Charges transaction, for the CompanyCharge reply model.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class Transaction
    {
        public string filing_type { get; set; }
        public string delivered_on { get; set; }
        public Links links { get; set; }
    }
}
