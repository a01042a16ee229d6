/*
 * Reads and rewrites the licence record in CMS.sqlite. The Database app setting is put in front of
 * "CMS.sqlite" exactly as given. Each call opens and disposes its own connection.
 */
using CompanyHouse.App.DataModels.TableColumn;
using System.Configuration;
using System.Data.SQLite;

namespace CompanyHouse.App.DataConnectivity
{
	/// <summary>
	/// The Licence table's one row. Errors are not caught here: Common.CheckLicence reports them.
	/// </summary>
	public class LicenceDC
	{
		public void updateLicenceCode(LicenceTC objLC)
		{
			using (var oCon = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
			{
				// With no WHERE clause, the UPDATE sets LicenceCode in every row of Licence.
				using (var oCmd = new SQLiteCommand("UPDATE Licence SET LicenceCode = @LicenceCode", oCon))
				{
					oCon.Open();
					oCmd.Parameters.AddWithValue("@LicenceCode", objLC.LicenceCode);
					oCmd.ExecuteNonQuery();
				}
			}
		}

		public LicenceTC SelectData()
		{
			LicenceTC objLC = new LicenceTC();
			using (var oCon = new SQLiteConnection("Data Source=" + ConfigurationManager.AppSettings["Database"] + "CMS.sqlite;Version=3;"))
			{
				using (var oCmd = new SQLiteCommand("SELECT LicenceCode, LicenceKey1 FROM Licence", oCon))
				{
					oCon.Open();
					using (var dr = oCmd.ExecuteReader())
					{
						// Only the first row is read. With no rows, both properties of the
						// returned object stay null.
						if (dr.Read())
						{
							// A NULL column comes back as an empty string, since DBNull.ToString()
							// gives one.
							objLC.LicenceCode = dr["LicenceCode"].ToString();
							objLC.LicenceKey1 = dr["LicenceKey1"].ToString();
						}
					}
				}
			}
			return objLC;
		}
	}
}
