namespace SolvoRio.com.Entity
{
    /// <summary>
    /// A licence: an app code sold to a customer, activated on one machine at a time.
    /// </summary>
    public interface ILicenseInfo
    {
        string Licenseno { get; set; }
        string Custid { get; set; }
        string Appcode { get; set; }
        string Machinecode { get; set; }
        string Status { get; set; }
        string Createdate { get; set; }
    }
}
