/*
 * Describes one charge entry, nesting classification, particulars, secured details and links
 * objects alongside lists of entitled persons and transactions.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.Charges
{
    public class Item
    {
        public string etag { get; set; }
        public string charge_code { get; set; }
        public Classification classification { get; set; }
        /// <summary>
        /// A value-type int, so an absent number reads as 0 rather than null.
        /// </summary>
        public int charge_number { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Dates stay as text here and are never parsed; callers must parse them.
        /// </summary>
        public string delivered_on { get; set; }
        public string created_on { get; set; }
        public Particulars particulars { get; set; }
        public List<PersonsEntitled> persons_entitled { get; set; }
        public List<Transaction> transactions { get; set; }
        public Links links { get; set; }
        public string satisfied_on { get; set; }
        public SecuredDetails secured_details { get; set; }
    }

}
