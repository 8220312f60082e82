using Autodesk.Revit.DB;

namespace SydeBex.ElementExtentions
{
    /// <summary>
    /// Hands the Revit document that a screen works on to its view models.
    /// </summary>
    public class DocumentContainer
    {
        public DocumentContainer(Document doc)
        {
            Doc = doc;
        }

        public Document Doc { get; }
    }
}
