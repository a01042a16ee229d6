/*
 * A narrower set of description values: address change, change date and officer name, all as text.
 */
namespace CompanyHouse.Models.FilingHistoryItem
{
    public class DescriptionValues
    {
        public string new_address { get; set; }
        public string change_date { get; set; }
        public string old_address { get; set; }
        public string officer_name { get; set; }
    }
}
