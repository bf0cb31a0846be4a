using Xamarin.Forms;

namespace Primer.Xamarin.References
{
    /// <summary>
    /// A colour resource that points at another colour token; it converts to the Color it holds
    /// wherever a Color is expected.
    /// </summary>
    public class ColorReference
    {
        public Color Color { get; set; }

        public static implicit operator Color(ColorReference reference) => reference?.Color ?? Color.Default;
    }
}
