// Stand-in for the FontAwesome.WPF package, which the registry does not serve:
// only the members that the Relay Controller uses, and no icon drawing.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.fontawesome.io/icons/", "FontAwesome.WPF")]

namespace FontAwesome.WPF
{
    /// <summary>
    /// The icons that the program shows in its message boxes.
    /// </summary>
    public enum FontAwesomeIcon
    {
        ExclamationTriangle,
        QuestionCircleOutline
    }

    /// <summary>
    /// An image that shows a FontAwesome icon.
    /// </summary>
    public class ImageAwesome : Image
    {
        /// <summary>
        /// Gets or sets the icon shown.
        /// </summary>
        public FontAwesomeIcon Icon { get; set; }
    }
}
