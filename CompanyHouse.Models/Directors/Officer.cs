/*
 * Holds the appointments link for an officer as a plain string.
 */
namespace CompanyHouse.Models.Directors
{
    public class Officer
    {
        public string appointments { get; set; }
    }

}
