/*
 * Single name string for one person entitled under a charge.
 */
namespace CompanyHouse.Models.CompanyCharge
{
    public class PersonsEntitled
    {
        public string name { get; set; }
    }
}
