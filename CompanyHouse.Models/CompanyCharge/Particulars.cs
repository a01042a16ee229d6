/*
 * Carries only type and description text; unlike Charges.Particulars it has no charge flags.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class Particulars
    {
        public string type { get; set; }
        public string description { get; set; }
    }
}
