/*
 * The Licence row's two columns, as LicenceDC reads and writes them.
 */
namespace CompanyHouse.App.DataModels.TableColumn
{
    public class LicenceTC
    {
        public string LicenceCode { get; set; }
        public string LicenceKey1 { get; set; }
    }
}
