/*
 * Appointments link for an officer, kept as a plain string.
 */
namespace CompanyHouse.Models.OfficerAppointment
{
    public class Officer
    {
        public string appointments { get; set; }
    }
}
