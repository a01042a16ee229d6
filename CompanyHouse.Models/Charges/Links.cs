/*
 * Pairs a charge's filing and self link strings, stored as given.
 */
namespace CompanyHouse.Models.Charges
{
    public class Links
    {
        public string filing { get; set; }
        public string self { get; set; }
    }
}
