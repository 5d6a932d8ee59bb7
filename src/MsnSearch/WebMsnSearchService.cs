using System.Xml.Serialization;

namespace mirolio.net.MsnSearch
{
    /// <summary>
    /// Represents the method that handles the SearchCompleted event of the Service component.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void SearchCompletedEventHandler(object sender, SearchCompletedEventArgs e);
}
