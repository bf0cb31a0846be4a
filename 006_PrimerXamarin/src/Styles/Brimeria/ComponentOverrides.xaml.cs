/*
 * Resource dictionary whose entries are declared in its paired XAML markup.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Brimeria {
	public partial class ComponentOverrides : global::Xamarin.Forms.ResourceDictionary {
		public ComponentOverrides() {
			// Populates this dictionary from that XAML when constructed.
			InitializeComponent();
		}
	}
}
