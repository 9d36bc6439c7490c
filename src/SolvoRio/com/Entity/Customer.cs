/*
 * Holds a customer's id and name, both as plain text.
 */
namespace SolvoRio.com.Entity
{
    public class Customer
    {
        public string Custid { get; set; }
        public string Name { get; set; }
    }
}
