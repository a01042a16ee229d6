/*
 * One page of director items with paging fields and active, resigned and inactive counts.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.Directors
{
    public class Root
    {
        public List<Item> items { get; set; }
        public int items_per_page { get; set; }
        public int inactive_count { get; set; }
        public string etag { get; set; }
        public int total_results { get; set; }
        public int resigned_count { get; set; }
        public int active_count { get; set; }
        /// <summary>
        /// Paging values are ints; start_index and items_per_page read as 0 when missing.
        /// </summary>
        public int start_index { get; set; }
        public Links links { get; set; }
        public string kind { get; set; }
    }
}
