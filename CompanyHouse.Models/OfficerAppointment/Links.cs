/*
 * Self link plus a nested Officer carrying its appointments link.
 */
namespace CompanyHouse.Models.OfficerAppointment
{
    public class Links
    {
        public string self { get; set; }
        public Officer officer { get; set; }
    }
}
