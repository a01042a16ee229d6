/*
 * Wraps the single name string of one person entitled under a charge.
 */
namespace CompanyHouse.Models.Charges
{
    public class PersonsEntitled
    {
        public string name { get; set; }
    }
}
