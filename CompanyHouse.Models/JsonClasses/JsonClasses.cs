/*
 * Models a company profile reached through Root.primaryTopic, whose PrimaryTopic holds identity,
 * registered address, category, status, incorporation date, previous names, accounts, returns and
 * SIC codes. Members use PascalCase, unlike the snake_case models elsewhere, so a name-matching
 * serializer binds them to differently named keys. All dates, including account reference day and
 * month, stay as strings.
 */
using System.Collections.Generic;

namespace CompanyHouse.Models.JsonClasses
{
    public class PreviousName
    {
        public string CONDate { get; set; }
        public string CompanyName { get; set; }
    }
    public class Accounts
    {
        public string AccountRefDay { get; set; }
        public string AccountRefMonth { get; set; }
        public string NextDueDate { get; set; }
        public string LastMadeUpDate { get; set; }
        public string AccountCategory { get; set; }
    }
    public class Returns
    {
        public string NextDueDate { get; set; }
        public string LastMadeUpDate { get; set; }
    }


    public class SICCodes
    {
        /// <summary>
        /// List of SIC text entries; null when absent.
        /// </summary>
        public List<string> SicText { get; set; }
    }


    public class PrimaryTopic
    {
        public string CompanyName { get; set; }
        public string CompanyNumber { get; set; }
        public RegAddress RegAddress { get; set; }
        public string CompanyCategory { get; set; }
        public string CompanyStatus { get; set; }
        public string CountryOfOrigin { get; set; }
        public string IncorporationDate { get; set; }
        public List<PreviousName> PreviousNames { get; set; }
        public Accounts Accounts { get; set; }
        public Returns Returns { get; set; }
        public SICCodes SICCodes { get; set; }
    }

    /// <summary>
    /// Wrapper whose only member leads to the company data.
    /// </summary>
    public class Root
    {
        public PrimaryTopic primaryTopic { get; set; }
    }
}
