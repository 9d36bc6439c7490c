/*
 * Holds an application code's four fields as IAppCode declares them.
 */
namespace SolvoRio.com.Entity
{
    public class AppCode : IAppCode
    {
        public string Appcode { get; set; }
        public string Description { get; set; }
        public string Productcode { get; set; }
        public string Status { get; set; }
    }
}
