/*
 * Filing and self link strings for a single charge record.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class Links
    {
        public string filing { get; set; }
        public string self { get; set; }
    }
}
