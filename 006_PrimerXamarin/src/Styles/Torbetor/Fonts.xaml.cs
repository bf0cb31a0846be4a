/*
 * Xamarin.Forms resource dictionary whose entries come from its paired XAML.
 */
namespace Primer.Xamarin.Styles.Torbetor {
    
    
    public partial class Fonts : global::Xamarin.Forms.ResourceDictionary {

        public Fonts() {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
