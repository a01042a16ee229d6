/*
 * Optional values attached to a filing description; which fields are set varies by filing, and the
 * rest stay null.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.FilingHistory
{
    public class DescriptionValues
    {
        public string description { get; set; }
        /// <summary>
        /// List of capital entries, each pairing a currency with a figure; null when absent.
        /// </summary>
        public List<Capital> capital { get; set; }
        public string date { get; set; }
        public string new_address { get; set; }
        public string old_address { get; set; }
        public string appointment_date { get; set; }
        public string officer_name { get; set; }
        public string change_date { get; set; }
        public string made_up_date { get; set; }
    }

}
