/*
 * Postal address split into seven optional string parts; none are validated or combined here.
 */
namespace CompanyHouse.Models.Directors
{
    public class Address
    {
        public string postal_code { get; set; }
        public string address_line_1 { get; set; }
        public string address_line_2 { get; set; }
        public string locality { get; set; }
        public string country { get; set; }
        public string premises { get; set; }
        public string region { get; set; }
    }
}
