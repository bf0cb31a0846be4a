/*
 * Resource dictionary whose constructor loads its XAML-declared resources through
 * InitializeComponent.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Quavetia {
    public partial class Fonts : ResourceDictionary {
        public Fonts() {
            InitializeComponent();
        }
    }
}
