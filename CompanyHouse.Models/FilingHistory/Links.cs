/*
 * Self and document-metadata link strings for one filing.
 */
namespace CompanyHouse.Models.FilingHistory
{
    public class Links
    {
        public string self { get; set; }
        public string document_metadata { get; set; }
    }
}
