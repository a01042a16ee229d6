/*
 * One capital amount: its currency and its figure, the figure kept as text.
 */
namespace CompanyHouse.Models.FilingHistory
{
    public class Capital
    {
        public string currency { get; set; }
        public string figure { get; set; }
    }
}
