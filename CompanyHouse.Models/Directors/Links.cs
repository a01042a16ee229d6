/*
 * Self link string plus a nested Officer that holds an appointments link.
 */
namespace CompanyHouse.Models.Directors
{
    public class Links
    {
        public string self { get; set; }
        public Officer officer { get; set; }
    }

}
