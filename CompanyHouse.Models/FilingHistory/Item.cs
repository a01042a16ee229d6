/*
 * One filing-history entry: category and type codes, dates, page count, barcode, links,
 * annotations and a nested DescriptionValues.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.FilingHistory
{
    public class Item
    {
        public string category { get; set; }
        public string date { get; set; }
        public string description { get; set; }
        public Links links { get; set; }
        /// <summary>
        /// Non-nullable flag, so it reads as false when absent.
        /// </summary>
        public bool paper_filed { get; set; }
        public string type { get; set; }
        public List<Annotation> annotations { get; set; }
        /// <summary>
        /// Page count as an int, 0 when absent.
        /// </summary>
        public int pages { get; set; }
        public string barcode { get; set; }
        public string transaction_id { get; set; }
        public string action_date { get; set; }
        public DescriptionValues description_values { get; set; }
        public string subcategory { get; set; }
    }
}
