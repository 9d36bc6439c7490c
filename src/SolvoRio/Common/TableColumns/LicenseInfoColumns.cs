/*
 * Column names of licenseinfo rows; LicenseInfoDAO reads each cell by these names when it fills a
 * LicenseInfo from a row.
 */
namespace SolvoRio.Common.TableColumns
{
    /// <summary>
    /// Column names of the LicenseInfo table.
    /// </summary>
    public class LicenseInfoColumns
    {
        public const string Licenseno = "licenseno";
        public const string Custid = "custid";
        public const string Appcode = "appcode";
        public const string Machinecode = "machinecode";
        public const string Status = "status";
        public const string Createdate = "createdate";
    }
}
