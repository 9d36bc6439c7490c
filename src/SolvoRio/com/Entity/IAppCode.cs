namespace SolvoRio.com.Entity
{
    /// <summary>
    /// An application code that licences are issued for.
    /// </summary>
    public interface IAppCode
    {
        string Appcode { get; set; }
        string Description { get; set; }
        string Productcode { get; set; }
        string Status { get; set; }
    }
}
