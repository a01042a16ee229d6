/*
 * Self and document-metadata link strings for one filing-history item.
 */
namespace CompanyHouse.Models.FilingHistoryItem
{
    public class Links
    {
        public string self { get; set; }
        public string document_metadata { get; set; }
    }
}
