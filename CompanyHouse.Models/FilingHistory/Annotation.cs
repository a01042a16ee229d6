/*
 * One filing-history annotation from JSON. Its date stays a string, and description_values holds
 * nested fields.
 */
namespace CompanyHouse.Models.FilingHistory
{
    public class Annotation
    {
        public string annotation { get; set; }
        public string category { get; set; }
        public string date { get; set; }
        public string description { get; set; }
        public string type { get; set; }
        public DescriptionValues description_values { get; set; }
    }
}
