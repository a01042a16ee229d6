/*
 * One former company name with the dates it took effect and ceased, as text.
 */
namespace CompanyHouse.Models.Company
{
    public class PreviousCompanyName
    {
        public string effective_from { get; set; }
        public string ceased_on { get; set; }
        public string name { get; set; }
    }
}
