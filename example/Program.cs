/*
 * Command-line driver over CompanyDC, Common and the Charges models. The first argument picks a
 * verb, and each case's guard checks the argument count, so a wrong count falls through to the
 * usage text. The exit code is 0 after a verb runs, 1 when add is refused, and 2 when usage is
 * printed.
 */
using CompanyHouse.App;
using Newtonsoft.Json;
using System;
using System.IO;

namespace CompanyHouse.Example
{
    /// <summary>
    /// One verb a job: each makes that job's library calls on its arguments and prints what comes back.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var dc = new CompanyDC();
            // With no arguments the verb is empty, which matches no case and prints usage.
            string verb = args.Length > 0 ? args[0] : "";
            switch (verb)
            {
                case "licence" when args.Length == 1:
                    Console.WriteLine(Common.CheckLicence() ? "licensed" : "unlicensed");
                    return 0;
                // The duplicate check runs first, so a known registration number is refused
                // whatever the licence state.
                case "add" when args.Length == 5:
                    if (dc.RegNoExists(args[1]))
                    {
                        Console.WriteLine("refused: " + args[1] + " is already there");
                        return 1;
                    }
                    // When licensed, the && stops before TotalCompanies is called. When
                    // unlicensed, a count equal to AllowedFreeCompanies already refuses the add,
                    // so the last free slot is count one below it.
                    if (!Common.CheckLicence() && dc.TotalCompanies() >= Common.AllowedFreeCompanies)
                    {
                        Console.WriteLine("refused: unlicensed, and " + Common.AllowedFreeCompanies + " companies are there");
                        return 1;
                    }
                    Console.WriteLine("add: " + dc.add(args[1], args[2], args[3], args[4]));
                    return 0;
                case "details" when args.Length == 6:
                    Console.WriteLine("updateDetails: " + dc.updateDetails(args[1], args[2], args[3], args[4], args[5]));
                    return 0;
                // update is followed by a refresh-date stamp. As the tests show, that keeps the
                // company out of SelectDataForAPI, and so out of "due", for the rest of the day.
                case "update" when args.Length == 6:
                    Console.WriteLine("update: " + dc.update(args[1], args[2], args[3], args[4], args[5]));
                    Console.WriteLine("updateRefreshDate: " + dc.updateRefreshDate(args[1]));
                    return 0;
                case "delete" when args.Length == 2:
                    Console.WriteLine("delete: " + dc.delete(args[1]));
                    return 0;
                // Up to three optional filters are taken by position: number, name, initials. A
                // missing filter is passed as an empty string, which the tests show matches every
                // company, so "list '' Acme" filters by name alone.
                case "list" when args.Length <= 4:
                    foreach (CompanyTC c in dc.SelectData(args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "", args.Length > 3 ? args[3] : ""))
                    {
                        // Until a VAT date is set, both VAT fields are null. The ?? prints "-" for
                        // the date, and the null test drops the day count.
                        Console.WriteLine(c.counter + ". " + c.regNo + " " + c.name
                            + " | accounts " + c.accountNextDueDate + " (" + c.accountNextDueDateDays + " days)"
                            + " | return " + c.returnNextDueDate + " (" + c.returnNextDueDateDays + " days)"
                            + " | VAT " + (c.vatNextDueDate ?? "-") + (c.vatNextDueDateDays == null ? "" : " (" + c.vatNextDueDateDays + " days)")
                            + " | " + c.accountantInitials + " " + c.utrNo + " " + c.authCode);
                    }
                    return 0;
                case "due" when args.Length == 1:
                    // Lists the companies SelectDataForAPI returns, which leaves out those
                    // refreshed today.
                    foreach (CompanyTC c in dc.SelectDataForAPI())
                    {
                        Console.WriteLine(c.regNo + " " + c.name);
                    }
                    return 0;
                case "charges" when args.Length == 2:
                    // Reads a charges reply from a JSON file. A missing items list is treated as
                    // an empty one.
                    var charges = JsonConvert.DeserializeObject<Models.Charges.Root>(File.ReadAllText(args[1]));
                    foreach (var charge in charges.items ?? new System.Collections.Generic.List<Models.Charges.Item>())
                    {
                        Console.WriteLine("charge " + charge.charge_number + ": " + charge.status);
                        foreach (var person in charge.persons_entitled)
                            Console.WriteLine("  entitled: " + person.name);
                        // links?.filing prints nothing for a transaction without links.
                        foreach (var transaction in charge.transactions)
                            Console.WriteLine("  " + transaction.delivered_on + " " + transaction.filing_type + " " + transaction.links?.filing);
                    }
                    return 0;
                default:
                    Console.WriteLine("usage: licence | add REGNO NAME ACCOUNTSDUE RETURNDUE | details REGNO VATDUE INITIALS UTR AUTHCODE"
                        + " | update REGNO NAME ACCOUNTSDUE RETURNDUE VATDUE | delete REGNO | list [REGNO] [NAME] [INITIALS] | due | charges FILE");
                    return 2;
            }
        }
    }
}
