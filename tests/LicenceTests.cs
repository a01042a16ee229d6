/*
 * Checks that a fresh database is unlicensed and that CheckLicence then stores the first disk's
 * trimmed serial as LicenceCode. With no disks, it stores an empty string.
 */
using CompanyHouse.App;
using CompanyHouse.App.DataConnectivity;
using System.Management;
using Xunit;

namespace CompanyHouse.Tests
{
    public class LicenceTests : FreshDatabase
    {
        [Fact]
        public void CheckLicence_IsUnlicensed_AndStoresFirstDiskSerial()
        {
            Assert.False(Common.CheckLicence());

            var disks = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive").Get();
            string expected = disks.Count == 0 ? "" : disks[0]["SerialNumber"].ToString().Trim();
            Assert.Equal(expected, new LicenceDC().SelectData().LicenceCode);
        }
    }
}
