/*
 * One officer in a directors reply, read from JSON by these snake_case names. Dates stay as
 * strings. Address, birth date and links are nested objects.
 */
namespace CompanyHouse.Models.Directors
{
    public class Item
    {
        public string name { get; set; }
        public string officer_role { get; set; }
        public string appointed_on { get; set; }
        public string resigned_on { get; set; }
        public string nationality { get; set; }
        public string occupation { get; set; }
        public string country_of_residence { get; set; }
        public Address address { get; set; }
        public DateOfBirth date_of_birth { get; set; }
        public Links links { get; set; }
    }
}
