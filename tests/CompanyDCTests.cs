/*
 * Tests CompanyDC on a fresh database copy per test, inherited from FreshDatabase. Covered:
 * adding, listing with day counts and date formats, substring search, both update methods,
 * deletion, the refresh-date filter and the company count. Dates are built relative to today
 * through Day, so the expected day counts hold on any run date.
 */
using CompanyHouse.App;
using System;
using System.Linq;
using Xunit;

namespace CompanyHouse.Tests
{
    public class CompanyDCTests : FreshDatabase
    {
        private readonly CompanyDC dc = new CompanyDC();

        /// <summary>
        /// Today plus offset in yyyy-MM-dd, the form dates are passed in. Day(-12) is twelve days
        /// back.
        /// </summary>
        private static string Day(int offset)
        {
            return DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");
        }

        [Fact]
        public void Add_ThenSelectData_CountsDaysAndFormatsDates()
        {
            // Rows come back in the order added, with counter numbering them from 1.
            Assert.True(dc.add("01234567", "Acme Ltd", Day(5), Day(-12)));
            Assert.True(dc.add("07654321", "Beta Ltd", Day(1200), Day(0)));

            var rows = dc.SelectData();
            Assert.Equal(2, rows.Count);
            var acme = rows[0];
            Assert.Equal(1, acme.counter);
            Assert.Equal(2, rows[1].counter);
            Assert.Equal("01234567", acme.regNo);
            Assert.Equal("Acme Ltd", acme.name);
            // Day counts are zero-padded to three digits, sign in front. 5 gives "005", -12 gives
            // "-012" and 0 gives "000", while 1200 needs four digits and shows as "1200".
            Assert.Equal("005", acme.accountNextDueDateDays);
            Assert.Equal("-012", acme.returnNextDueDateDays);
            // Dates go in as yyyy-MM-dd but SelectData returns them as dd-MMM-yyyy.
            Assert.Equal(DateTime.Today.AddDays(5).ToString("dd-MMM-yyyy"), acme.accountNextDueDate);
            // A company that was only added has no VAT date, so both VAT fields are null.
            Assert.Null(acme.vatNextDueDate);
            Assert.Null(acme.vatNextDueDateDays);
            Assert.Equal("1200", rows[1].accountNextDueDateDays);
            Assert.Equal("000", rows[1].returnNextDueDateDays);

            // A date that is empty or can't be read leaves that date blank, and later rows still come back.
            Assert.True(dc.add("05555555", "Blank Ltd", "", Day(3)));
            // Blank Ltd gets an empty accounts date and, here, an unreadable VAT date, covering
            // both cases.
            Assert.True(dc.updateDetails("05555555", "not known", "", "", ""));
            Assert.True(dc.add("08888888", "Gamma Ltd", Day(7), Day(7)));
            rows = dc.SelectData();
            Assert.Equal(4, rows.Count);
            // rows[2] is Blank Ltd. Its two bad dates give nulls, but its return date still counts
            // 3 days, and Gamma after it reads normally.
            Assert.Null(rows[2].accountNextDueDate);
            Assert.Null(rows[2].accountNextDueDateDays);
            Assert.Null(rows[2].vatNextDueDate);
            Assert.Equal("003", rows[2].returnNextDueDateDays);
            Assert.Equal("007", rows[3].accountNextDueDateDays);
        }

        [Fact]
        public void Search_FiltersBySubstring_AndEmptyArgumentsReturnAll()
        {
            dc.add("01234567", "Acme Ltd", Day(5), Day(5));
            dc.add("07654321", "Beta Ltd", Day(5), Day(5));
            // Only Beta gets the initials JS, for the third filter.
            dc.updateDetails("07654321", "", "JS", "", "");

            // No arguments, like empty ones, return every company.
            Assert.Equal(2, dc.GetDataTable().Rows.Count);
            Assert.Equal(2, dc.SelectData().Count);
            // Filters match anywhere in a value: "234" inside Acme's number, "eta" inside Beta's
            // name. GetDataTable and SelectData filter alike.
            Assert.Equal("Acme Ltd", dc.GetDataTable("234").Rows.Cast<System.Data.DataRow>().Single()["Name"]);
            Assert.Equal("Beta Ltd", dc.SelectData("", "eta").Single().name);
            Assert.Equal("Beta Ltd", dc.SelectData("", "", "JS").Single().name);
            // Filters combine with AND. Acme matches "0" and "Acme" but lacks JS, and Beta fails
            // the name, so nothing returns.
            Assert.Empty(dc.GetDataTable("0", "Acme", "JS").Rows);

            // SelectByRegNo matches a substring, while RegNoExists needs the whole number, and an
            // empty number matches nothing.
            Assert.Equal("07654321", dc.SelectByRegNo("765").Single().regNo);
            Assert.Equal(2, dc.SelectByRegNo("").Count);
            Assert.False(dc.RegNoExists("765"));
            Assert.True(dc.RegNoExists("07654321"));
            Assert.False(dc.RegNoExists(""));
        }

        [Fact]
        public void UpdateAndUpdateDetails_RewriteTheCompany()
        {
            dc.add("01234567", "Acme Ltd", Day(5), Day(5));

            // update rewrites the name and all three due dates. The VAT count "030" shows it
            // stores the VAT date too.
            Assert.True(dc.update("01234567", "Acme Holdings Ltd", Day(10), Day(20), Day(30)));
            var row = dc.SelectData().Single();
            Assert.Equal("Acme Holdings Ltd", row.name);
            Assert.Equal("010", row.accountNextDueDateDays);
            Assert.Equal("020", row.returnNextDueDateDays);
            Assert.Equal("030", row.vatNextDueDateDays);

            // updateDetails sets the VAT date and accountant fields but keeps the name set by
            // update.
            Assert.True(dc.updateDetails("01234567", Day(40), "AB", "1234567890", "XYZ123"));
            row = dc.SelectByRegNo("01234567").Single();
            // SelectByRegNo returns the VAT date in the yyyy-MM-dd form it was given.
            Assert.Equal(Day(40), row.vatNextDueDate);
            Assert.Equal("AB", row.accountantInitials);
            Assert.Equal("1234567890", row.utrNo);
            Assert.Equal("XYZ123", row.authCode);
            Assert.Equal("Acme Holdings Ltd", row.name);
        }

        [Fact]
        public void Delete_RemovesOnlyThatCompany()
        {
            dc.add("01234567", "Acme Ltd", Day(5), Day(5));
            dc.add("07654321", "Beta Ltd", Day(5), Day(5));

            // delete reports success, and only the named company is gone.
            Assert.True(dc.delete("01234567"));
            Assert.Equal("07654321", dc.SelectData().Single().regNo);
            Assert.False(dc.RegNoExists("01234567"));
        }

        [Fact]
        public void SelectDataForAPI_LeavesOutCompaniesRefreshedToday()
        {
            dc.add("01234567", "Acme Ltd", Day(5), Day(5));
            dc.add("07654321", "Beta Ltd", Day(5), Day(5));
            Assert.Equal(2, dc.SelectDataForAPI().Count);

            // Stamping Acme's refresh date drops it from SelectDataForAPI, while never-refreshed
            // Beta stays.
            Assert.True(dc.updateRefreshDate("01234567"));
            Assert.Equal("07654321", dc.SelectDataForAPI().Single().regNo);
        }

        [Fact]
        public void TotalCompanies_CountsEveryCompany()
        {
            // Each test's database copy starts with no companies.
            Assert.Equal(0, dc.TotalCompanies());
            dc.add("01234567", "Acme Ltd", Day(5), Day(5));
            dc.add("07654321", "Beta Ltd", Day(5), Day(5));
            Assert.Equal(2, dc.TotalCompanies());
        }
    }
}
