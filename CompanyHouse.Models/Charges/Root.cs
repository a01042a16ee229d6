/*
 * Top-level charges result, holding summary counters and the list of Item entries.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.Charges
{
    public class Root
    {
        public string etag { get; set; }
        /// <summary>
        /// Counts are ints that default to 0 and are never recomputed from items.
        /// </summary>
        public int total_count { get; set; }
        public int unfiltered_count { get; set; }
        public int satisfied_count { get; set; }
        public int part_satisfied_count { get; set; }
        public List<Item> items { get; set; }
    }
}
