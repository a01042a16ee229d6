/*
 * Birth month and year only, as ints that default to 0 when absent.
 */
namespace CompanyHouse.Models.Directors
{
    public class DateOfBirth
    {
        public int month { get; set; }
        public int year { get; set; }
    }
}
