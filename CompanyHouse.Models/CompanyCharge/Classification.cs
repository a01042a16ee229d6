/*
 * Type and description text classifying a single charge; a separate type from
 * Charges.Classification, so the two are not interchangeable.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class Classification
    {
        public string type { get; set; }
        public string description { get; set; }
    }
}
