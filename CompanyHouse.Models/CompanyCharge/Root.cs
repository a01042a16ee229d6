/*
 * Top-level model for a single charge, close to Charges.Item but without charge_code and built
 * from this namespace's own nested types.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.CompanyCharge
{
    public class Root
    {
        public string etag { get; set; }
        public Classification classification { get; set; }
        /// <summary>
        /// An int, so a missing number reads as 0.
        /// </summary>
        public int charge_number { get; set; }
        public string status { get; set; }
        public string delivered_on { get; set; }
        public string created_on { get; set; }
        /// <summary>
        /// Stays null when unset; like the other dates it is never parsed here.
        /// </summary>
        public string satisfied_on { get; set; }
        public Particulars particulars { get; set; }
        public SecuredDetails secured_details { get; set; }
        public List<PersonsEntitled> persons_entitled { get; set; }
        public List<Transaction> transactions { get; set; }
        public Links links { get; set; }
    }
}
