/*
 * Reads and writes rows of a SQLite Companies table, and each method opens its own connection to
 * CMS.sqlite. The Database app setting text is placed directly before that file name, so it must
 * end with any separator it needs. Write methods return true or false. Select methods return a
 * DataTable or CompanyTC lists, and SelectData turns stored date text into formatted dates and day
 * counts. Errors are caught inside each method: most show the message, while update,
 * updateRefreshDate, delete and RegNoExists only return false.
 */
using CompanyHouse.Util;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace CompanyHouse.App
{
	public class CompanyDC
	{
		/// <summary>
		/// Reassigned by update, updateRefreshDate, updateDetails, delete, SelectData,
		/// SelectByRegNo and SelectDataForAPI, and still null before the first of these runs, which
		/// is why their catch blocks use con?.Close().
		/// </summary>
		private SQLiteConnection con;
		private SQLiteCommand cmd;
		/// <summary>
		/// Holds the reader from the most recent of SelectData, SelectByRegNo and SelectDataForAPI.
		/// </summary>
		private SQLiteDataReader dr;

		#region Action methods

		/// <summary>
		/// Inserts one company with the two due dates stored exactly as the text given. The VAT
		/// date, accountant initials, UTR number, auth code and refresh date are left for
		/// updateDetails and updateRefreshDate to fill. Any error is shown to the user and gives
		/// false.
		/// </summary>
		public bool add(string regNo, string name, string accountNextDueDate, string returnNextDueDate)
		{
			try
			{
				// The using blocks dispose the command and connection even when ExecuteNonQuery
				// throws, before the catch shows the message.
				using (var oCon = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
				{
					using (var oCmd = new SQLiteCommand())
					{
						oCon.Open();
						oCmd.Connection = oCon;
						oCmd.CommandText = "INSERT INTO Companies(RegNo, Name, AccountNextDueDate, ReturnNextDueDate) VALUES (@RegNo, @Name, @AccountNextDueDate, @ReturnNextDueDate)";
						oCmd.Parameters.AddWithValue("@RegNo", regNo);
						oCmd.Parameters.AddWithValue("@Name", name);
						oCmd.Parameters.AddWithValue("@AccountNextDueDate", accountNextDueDate);
						oCmd.Parameters.AddWithValue("@ReturnNextDueDate", returnNextDueDate);

						// The affected-row count is not checked, so true means only that the
						// statement ran.
						oCmd.ExecuteNonQuery();
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Overwrites the name and all three due dates of every row whose RegNo equals regNo
		/// exactly. It returns true even when no row matches, and an error gives false without any
		/// message.
		/// </summary>
		public bool update(string regNo, string name, string accountNextDueDate, string returnNextDueDate, string vatNextDueDate)
		{
			try
			{
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				cmd = new SQLiteCommand();
				con.Open();
				cmd.Connection = con;
				// The spaces around WHERE keep it from running into the VAT parameter name; the
				// comma-joined SET pieces need none.
				cmd.CommandText = "UPDATE Companies SET Name = @Name," +
												"AccountNextDueDate = @AccountNextDueDate," +
												"ReturnNextDueDate = @ReturnNextDueDate," +
												"VATNextDueDate = @VATNextDueDate " +
												" WHERE RegNo = @RegNo";
				cmd.Parameters.AddWithValue("@Name", name);
				cmd.Parameters.AddWithValue("@AccountNextDueDate", accountNextDueDate);
				cmd.Parameters.AddWithValue("@ReturnNextDueDate", returnNextDueDate);
				cmd.Parameters.AddWithValue("@VATNextDueDate", vatNextDueDate);
				cmd.Parameters.AddWithValue("@RegNo", regNo);
				cmd.ExecuteNonQuery();
				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				con?.Close();
				return false;
			}
		}

		/// <summary>
		/// Stamps RefreshDate with today's date as yyyy-MM-dd text, built the same way
		/// SelectDataForAPI builds its comparison date. A company stamped today therefore drops out
		/// of that method's list until the date changes.
		/// </summary>
		public bool updateRefreshDate(string regNo)
		{
			try
			{
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				cmd = new SQLiteCommand();
				con.Open();
				cmd.Connection = con;
				// Each part is padded by prefixing "0" and keeping the last two characters: month
				// 3 gives "03" and month 12 gives "012", which becomes "12". So day 5 of month 3
				// ends in "-03-05". The date comes from the clock and is inlined; only regNo is a
				// parameter.
				cmd.CommandText = "UPDATE Companies SET RefreshDate = '"+DateTime.Today.Year.ToString()+"-"+("0" + DateTime.Today.Month.ToString()).Substring(("0" + DateTime.Today.Month.ToString()).Length - 2, 2)+"-"+ ("0" + DateTime.Today.Day.ToString()).Substring(("0" + DateTime.Today.Day.ToString()).Length - 2, 2) +"' " +
												" WHERE RegNo = @RegNo";
				cmd.Parameters.AddWithValue("@RegNo", regNo);
				cmd.ExecuteNonQuery();
				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				con?.Close();
				return false;
			}
		}

		/// <summary>
		/// Sets the VAT date, accountant initials, UTR number and auth code for exact RegNo
		/// matches, leaving the name and the other two dates untouched. Unlike update, it shows the
		/// error before returning false.
		/// </summary>
		public bool updateDetails(string regNo, string vatNextDueDate, string accountantInitials, string utrNo, string authCode)
		{
			try
			{
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				cmd = new SQLiteCommand();
				con.Open();
				cmd.Connection = con;
				cmd.CommandText = "UPDATE Companies SET VATNextDueDate = @VATNextDueDate, AccountantInitials = @AccountantInitials, UTRNo = @UTRNo, AuthCode = @AuthCode WHERE RegNo = @RegNo";
				cmd.Parameters.AddWithValue("@VATNextDueDate", vatNextDueDate);
				cmd.Parameters.AddWithValue("@AccountantInitials", accountantInitials);
				cmd.Parameters.AddWithValue("@UTRNo", utrNo);
				cmd.Parameters.AddWithValue("@AuthCode", authCode);
				cmd.Parameters.AddWithValue("@RegNo", regNo);
				cmd.ExecuteNonQuery();
				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				con?.Close();
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Removes every row with exactly this RegNo. It returns true even if none matched, and
		/// errors return false silently.
		/// </summary>
		public bool delete(string regNo)
		{
			try
			{
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				cmd = new SQLiteCommand();
				con.Open();
				cmd.Connection = con;
				cmd.CommandText = "DELETE FROM Companies WHERE RegNo = @RegNo";
				cmd.Parameters.AddWithValue("@RegNo", regNo);
				cmd.ExecuteNonQuery();
				con.Close();
				return true;
			}
			catch (Exception ex)
			{
				con?.Close();
				return false;
			}
		}

		#endregion

		#region Select methods

		/// <summary>
		/// Builds a search where each non-empty argument adds a substring LIKE filter; empty or
		/// null arguments add none, so no arguments returns every row. The WHERE 1=1 lets each
		/// filter start with AND. Errors are shown to the user and return an empty or partial table.
		/// </summary>
		public DataTable GetDataTable(string regNo = "", string name = "", string accountantInitials = "")
		{
			DataTable dt = new DataTable();
			try
			{
				string query = "SELECT * FROM Companies WHERE 1=1";

				if (!string.IsNullOrEmpty(regNo))
				{
					// The '%' on both sides makes a contains match, so "123" matches "0123456". A
					// % or _ typed by the user also acts as a wildcard.
					query += " AND RegNo LIKE '%' || @RegNo || '%'";
				}

				if (!string.IsNullOrEmpty(name))
				{
					query += " AND Name LIKE '%' || @Name || '%'";
				}

				if (!string.IsNullOrEmpty(accountantInitials))
				{
					query += " AND AccountantInitials LIKE '%' || @AccountantInitials || '%'";
				}

				using (var connection = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
				{
					using (var command = new SQLiteCommand(query, connection))
					{
						// Parameters are bound under the same tests that added their clauses, so
						// every placeholder in the query has a value.
						if (!string.IsNullOrEmpty(regNo))
						{
							command.Parameters.AddWithValue("@RegNo", regNo);
						}
						if (!string.IsNullOrEmpty(name))
						{
							command.Parameters.AddWithValue("@Name", name);
						}
						if (!string.IsNullOrEmpty(accountantInitials))
						{
							command.Parameters.AddWithValue("@AccountantInitials", accountantInitials);
						}

						using (var adapter = new SQLiteDataAdapter(command))
						{
							connection.Open();
							adapter.Fill(dt);
							connection.Close();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return dt;
		}


		/// <summary>
		/// Applies the same contains filters as GetDataTable, but tests only against "". Each row
		/// becomes a CompanyTC with a row counter and, for each due date that parses, dd-MMM-yyyy
		/// text and a signed day count from today.
		/// </summary>
		public List<CompanyTC> SelectData(string regNo = "", string name = "", string accountantInitials = "")
		{
			short cntr = 0;
			List<CompanyTC> lstData = new List<CompanyTC>();
			try
			{
				string query = "SELECT * FROM Companies WHERE 1 = 1";
				if (regNo != "")
				{
					query = query + " AND RegNo LIKE '%' || @RegNo || '%'";
				}
				if (name != "")
				{
					query = query + " AND Name LIKE '%' || @Name || '%'";
				}
				if (accountantInitials != "")
				{
					query = query + " AND AccountantInitials LIKE '%' || @AccountantInitials || '%'";
				}
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				con.Open();
				cmd = new SQLiteCommand(query, con);
				if (regNo != "")
				{
					cmd.Parameters.AddWithValue("@RegNo", regNo);
				}
				if (name != "")
				{
					cmd.Parameters.AddWithValue("@Name", name);
				}
				if (accountantInitials != "")
				{
					cmd.Parameters.AddWithValue("@AccountantInitials", accountantInitials);
				}
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					CompanyTC oDataItem = new CompanyTC();

					// The increment happens before the assignment, so the first row gets 1, the
					// second 2, and so on.
					oDataItem.counter = cntr += 1;

					// Dates are read in the current culture; an empty or unparsable date leaves its
					// text and day count null, as for the VAT date, and the row is still listed.
					bool accountDateRead = DateTime.TryParse(dr["AccountNextDueDate"].ToString(), out DateTime accountNextDueDate);
					bool returnDateRead = DateTime.TryParse(dr["ReturnNextDueDate"].ToString(), out DateTime returnNextDueDate);

					oDataItem.companyId = Convert.ToInt32(dr["CompanyId"].ToString());
					oDataItem.regNo = dr["RegNo"].ToString();
					oDataItem.name = dr["Name"].ToString();

					// When parsing failed, the date is DateTime.MinValue and this count is
					// computed but then discarded by the ternary below. Days counts whole days,
					// truncating any time part.
					int calcDays = (accountNextDueDate - DateTime.Today).Days;
					// D3 keeps the sign and pads the digits: 7 gives "007", -5 (overdue) gives
					// "-005", and 1234 stays "1234".
					oDataItem.accountNextDueDateDays = accountDateRead ? calcDays.ToString("D3") : null; // Pad with zeros to at least 3 digits
					// MMM gives the month abbreviation of the current culture.
					oDataItem.accountNextDueDate = accountDateRead ? accountNextDueDate.ToString("dd-MMM-yyyy") : null;

					calcDays = (returnNextDueDate - DateTime.Today).Days;
					oDataItem.returnNextDueDateDays = returnDateRead ? calcDays.ToString("D3") : null; // Pad with zeros to at least 3 digits
					oDataItem.returnNextDueDate = returnDateRead ? returnNextDueDate.ToString("dd-MMM-yyyy") : null;

					// VAT date is optional; when absent or unparsable, vatNextDueDate and
					// vatNextDueDateDays stay null rather than throwing.
					if (dr["VatNextDueDate"] != DBNull.Value && dr["VatNextDueDate"] != null && !string.IsNullOrWhiteSpace(dr["VatNextDueDate"].ToString()) && DateTime.TryParse(dr["VatNextDueDate"].ToString(), out DateTime vatNextDueDate))
					{
						calcDays = (vatNextDueDate - DateTime.Today).Days;
						oDataItem.vatNextDueDateDays = calcDays.ToString("D3"); // Pad with zeros to at least 3 digits
						oDataItem.vatNextDueDate = vatNextDueDate.ToString("dd-MMM-yyyy");
					}
					// A database NULL in these columns becomes "" through DBNull.ToString.
					oDataItem.accountantInitials = dr["AccountantInitials"].ToString();
					oDataItem.utrNo = dr["UTRNo"].ToString();
					oDataItem.authCode = dr["AuthCode"].ToString();

					lstData.Add(oDataItem);
				}
				// On an error the catch shows the message, and the list keeps the rows read before
				// the failure.
				con.Close();
			}
			catch (Exception ex)
			{
				con?.Close();
				MessageBox.Show(ex.Message);

			}
			return lstData;
		}

		/// <summary>
		/// Despite the name, this uses the contains match, so it can return several companies, and
		/// "" returns all of them. Dates are copied as raw stored text; counter stays 0 and the
		/// day-count fields stay null.
		/// </summary>
		public List<CompanyTC> SelectByRegNo(string regNo)
		{
			List<CompanyTC> lstData = new List<CompanyTC>();
			try
			{
				string query = "SELECT * FROM Companies WHERE 1 = 1";
				if (regNo != "")
				{
					query = query + " AND RegNo LIKE '%' || @RegNo || '%'";
				}
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				con.Open();
				cmd = new SQLiteCommand(query, con);
				if (regNo != "")
				{
					cmd.Parameters.AddWithValue("@RegNo", regNo);
				}
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					CompanyTC oDataItem = new CompanyTC();

					oDataItem.companyId = Convert.ToInt32(dr["CompanyId"].ToString());
					oDataItem.regNo = dr["RegNo"].ToString();
					oDataItem.name = dr["Name"].ToString();
					oDataItem.accountNextDueDate = dr["AccountNextDueDate"].ToString();
					oDataItem.returnNextDueDate = dr["ReturnNextDueDate"].ToString();
					// SQLite column names are case-insensitive, so VatNextDueDate here reads the
					// column that update writes as VATNextDueDate.
					oDataItem.vatNextDueDate = dr["VatNextDueDate"].ToString();
					oDataItem.accountantInitials = dr["AccountantInitials"].ToString();
					oDataItem.utrNo = dr["UTRNo"].ToString();
					oDataItem.authCode = dr["AuthCode"].ToString();

					lstData.Add(oDataItem);
				}
				con.Close();
			}
			catch (Exception ex)
			{
				con?.Close();
				MessageBox.Show(ex.Message);
			}
			return lstData;
		}

		/// <summary>
		/// Returns every company whose RefreshDate is not today's date, mapping the date columns as
		/// raw stored text. Errors are shown to the user and yield whatever rows were read so far.
		/// </summary>
		public List<CompanyTC> SelectDataForAPI()
		{
			// Built with the same pad-and-take-last-two steps as updateRefreshDate, so a row
			// stamped today compares equal as text.
			string systemDate = DateTime.Today.Year.ToString() + "-" + ("0" + DateTime.Today.Month.ToString()).Substring(("0" + DateTime.Today.Month.ToString()).Length - 2, 2) + "-" + ("0" + DateTime.Today.Day.ToString()).Substring(("0" + DateTime.Today.Day.ToString()).Length - 2, 2);
			List<CompanyTC> lstData = new List<CompanyTC>();
			try
			{
				// Every row is read, and the refresh-date filter is applied in C# instead of SQL.
				string query = "SELECT * FROM Companies WHERE 1 = 1";
				con = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;");
				con.Open();
				cmd = new SQLiteCommand(query, con);
				dr = cmd.ExecuteReader();
				while (dr.Read())
				{
					// This is an exact text comparison: a NULL RefreshDate reads as "" and is
					// included, as is any date stored in another format.
					if (dr["RefreshDate"].ToString() != systemDate)
					{
						CompanyTC oDataItem = new CompanyTC();

						oDataItem.companyId = Convert.ToInt32(dr["CompanyId"].ToString());
						oDataItem.regNo = dr["RegNo"].ToString();
						oDataItem.name = dr["Name"].ToString();
						oDataItem.accountNextDueDate = dr["AccountNextDueDate"].ToString();
						oDataItem.returnNextDueDate = dr["ReturnNextDueDate"].ToString();
						oDataItem.vatNextDueDate = dr["VatNextDueDate"].ToString();
						oDataItem.accountantInitials = dr["AccountantInitials"].ToString();
						oDataItem.utrNo = dr["UTRNo"].ToString();
						oDataItem.authCode = dr["AuthCode"].ToString();

						lstData.Add(oDataItem);
					}
				}
				con.Close();
			}
			catch (Exception ex)
			{
				con?.Close();
				MessageBox.Show(ex.Message);

			}
			return lstData;
		}


		/// <summary>
		/// Uses exact equality, unlike the LIKE searches. Null or empty input returns false without
		/// querying, and so does any error, so false can mean absent or not checked.
		/// </summary>
		public bool RegNoExists(string regNo)
		{
			if (string.IsNullOrEmpty(regNo))
				return false;

			bool result = false;

			try
			{
				string query = "SELECT COUNT(1) FROM Companies WHERE RegNo = @RegNo";
				using (var conn = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
				using (var cmd = new SQLiteCommand(query, conn))
				{
					cmd.Parameters.AddWithValue("@RegNo", regNo);
					conn.Open();
					// SQLite's COUNT comes back from ExecuteScalar as a 64-bit integer, hence the
					// cast to long.
					long count = (long)cmd.ExecuteScalar();
					result = count > 0;
					conn.Close();
				}
			}
			catch (Exception ex)
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Returns the row count, or 0 after showing the message if the query fails.
		/// </summary>
		public long TotalCompanies()
		{
			long count = 0;
			try
			{
				string query = "SELECT COUNT(*) FROM Companies";
				using (var conn = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
				using (var cmd = new SQLiteCommand(query, conn))
				{
					conn.Open();
					count = (long)cmd.ExecuteScalar();
					conn.Close();
				}
				return count;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return count;
			}
		}
		#endregion
	}

	/// <summary>
	/// Holds one company's row as display strings. SelectData fills counter, the day counts and the
	/// formatted dates. SelectByRegNo and SelectDataForAPI leave counter at 0 and the day fields
	/// null, and store raw date text.
	/// </summary>
	public class CompanyTC
	{
		public short counter { get; set; }
		public int companyId { get; set; }
		public string regNo { get; set; }
		public string name { get; set; }
		public string accountNextDueDateDays { get; set; }
		public string accountNextDueDate { get; set; }
		public string returnNextDueDateDays { get; set; }
		public string returnNextDueDate { get; set; }
		public string vatNextDueDateDays { get; set; }
		public string vatNextDueDate { get; set; }
		public string accountantInitials { get; set; }
		public string utrNo { get; set; }
		public string authCode { get; set; }
	}
}
