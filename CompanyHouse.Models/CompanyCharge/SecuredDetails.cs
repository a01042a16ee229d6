/*
 * Type and description text for what a single charge secures.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class SecuredDetails
    {
        public string type { get; set; }
        public string description { get; set; }
    }
}
