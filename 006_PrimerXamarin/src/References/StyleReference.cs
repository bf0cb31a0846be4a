using Xamarin.Forms;

namespace Primer.Xamarin.References
{
    /// <summary>
    /// A style resource that points at another style; it converts to the Style it holds wherever
    /// a Style is expected.
    /// </summary>
    public class StyleReference
    {
        public Style Style { get; set; }

        public static implicit operator Style(StyleReference reference) => reference?.Style;
    }
}
