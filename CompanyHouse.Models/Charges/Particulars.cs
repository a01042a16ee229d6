/*
 * Holds a charge's particulars: free-text type and description plus four flags on floating, fixed
 * and negative-pledge terms.
 */
namespace CompanyHouse.Models.Charges
{
    public class Particulars
    {
        public string type { get; set; }
        public string description { get; set; }
        /// <summary>
        /// These flags are non-nullable bools, so a missing value becomes false.
        /// </summary>
        public bool contains_floating_charge { get; set; }
        public bool contains_fixed_charge { get; set; }
        public bool floating_charge_covers_all { get; set; }
        public bool contains_negative_pledge { get; set; }
    }
}
