/*
 * Holds a licence's six fields as ILicenseInfo declares them; even the creation date is a string.
 */
namespace SolvoRio.com.Entity
{
    public class LicenseInfo : ILicenseInfo
    {
        public string Licenseno { get; set; }
        public string Custid { get; set; }
        public string Appcode { get; set; }
        public string Machinecode { get; set; }
        public string Status { get; set; }
        public string Createdate { get; set; }
    }
}
