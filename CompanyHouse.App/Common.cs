/*
 * Builds Companies House filing-history request addresses from two constants, sets a free-company
 * limit, and checks a licence against the first disk drive's serial number. The check writes the
 * serial to the licence store, reads the record back, and passes only if its first key equals Key
 * encrypted with the stored licence code.
 */
using CompanyHouse.Util;
using System;
using System.Management;
using System.Windows.Forms;

namespace CompanyHouse.App
{
    public static  class Common
    {
        public const string CompanyHouseUrl = "https://api.company-information.service.gov.uk/company/";
        public const string CompanyHouseEndPoint = "/filing-history";
        public const string Key = "LICENCE_KEY_PLACEHOLDER";
        public const int AllowedFreeCompanies = 25;

        public static bool CheckLicence()
        {
            try
            {
                ManagementObjectSearcher wmi = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                string SerialNumber = "";
                // Only the first drive WMI returns is read. With no drives, the serial stays
                // empty. A drive with no serial value throws, and the catch turns that into false.
                foreach (ManagementObject wmi_HD in wmi.Get())
                {
                   SerialNumber= wmi_HD["SerialNumber"].ToString().Trim();
                   break;
                }
                DataModels.TableColumn.LicenceTC objLC= new DataModels.TableColumn.LicenceTC();
                DataConnectivity.LicenceDC objLicenceDC = new DataConnectivity.LicenceDC();
                objLC.LicenceCode = SerialNumber;
                objLicenceDC.updateLicenceCode(objLC);
                objLC=objLicenceDC.SelectData();
                // A mismatched key, or any exception shown in the message box, counts as
                // unlicensed.
                if (objLC.LicenceKey1 != KeyGenerator.EncryptString(Key, objLC.LicenceCode))

                {
                    return false;
                }
                return true;
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
                return false;
            }
        }
    }
}
