namespace SolvoRio.Framework.Common.Entity
{
    /// <summary>
    /// The saved look of the program: skin name and look-and-feel style, kept in UILayout.xml.
    /// </summary>
    public class UILayout
    {
        public string Skinname { get; set; }
        public string Style { get; set; }
    }
}
