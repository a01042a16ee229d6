/*
 * Month and year of birth as ints, each 0 when unset.
 */
namespace CompanyHouse.Models.OfficerAppointment
{
    public class DateOfBirth
    {
        public int month { get; set; }
        public int year { get; set; }
    }
}
