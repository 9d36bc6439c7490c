namespace SolvoRio.Common.TableColumns
{
    /// <summary>
    /// Column names of the Customer table.
    /// </summary>
    public class CustomerColumns
    {
        public const string Custid = "custid";
        public const string Name = "name";
    }
}
