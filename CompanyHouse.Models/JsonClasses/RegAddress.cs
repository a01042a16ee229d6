/*
 * Registered office address from a JSON reply, one string per address part. ModelTests reads it
 * through Root.primaryTopic.RegAddress.
 */
namespace CompanyHouse.Models.JsonClasses
{
    public class RegAddress
    {
        public string CareOf { get; set; }
        public string POBox { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string PostTown { get; set; }
        public string County { get; set; }
        public string Country { get; set; }
        public string Postcode { get; set; }
    }
}
