/*
 * Holds a charge's classification as two free-text fields, type and description, with no
 * validation.
 */
namespace CompanyHouse.Models.Charges
{
    public class Classification
    {
        public string type { get; set; }
        public string description { get; set; }
    }
}
