/*
 * Xamarin.Forms content view whose constructor only loads its XAML layout.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Favorites
{
    public partial class MyPalettesView : ContentView
    {
        public MyPalettesView()
        {
            // Named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
