/*
 * Builds a card for a sub color family: the constructor hands the family and selectability flag to
 * a view model for bindings, keeps the family, then fills colorGrid with swatches. Each preview
 * color ID is looked up in the global color list and drawn as a BoxView in a two-row, three-column
 * grid.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Linq;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubColorFamilyCard : ContentView
    {
        private ColorFamilyLite _SubColorFamily;

        public SubColorFamilyCard(ColorFamilyLite subColorFamily, bool isSelectable)
        {
            InitializeComponent();

            BindingContext = new SubColorFamilyCardViewModel(subColorFamily, isSelectable);
            _SubColorFamily = subColorFamily;

            // Must follow InitializeComponent, since colorGrid comes from the XAML and must exist
            // before rows and columns are added.
            SetupColorGrid();
        }

     
        private void SetupColorGrid()
        {
            DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color;
            int x = 0;
            int y = 0;

            const int COLUMN_COUNT = 2;
            const int ROW_COUNT = 3;

            for (int i = 0; i < COLUMN_COUNT; i++)
            {
                colorGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }

            for (int i = 0; i < ROW_COUNT; i++)
            {
                colorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }

            foreach (var item in _SubColorFamily.PreviewColors)
            {
                if (y >= ROW_COUNT)
                    break;

                color = Globals.DataStore.AllColors?.FirstOrDefault(c => c.ColorID == item);

                var viewColor = new Models.ViewColor(color);
                if (viewColor == null)
                    continue;

                var boxView = new BoxView
                {
                    BackgroundColor = viewColor.Color,
                    Margin = 0
                };

                // Grid.Children.Add takes column then row, so y picks the column and x the row:
                // swatches fill column 0 rows 0 and 1, then column 1, stopping after six when y
                // reaches 3.
                colorGrid.Children.Add(boxView, y, x++);

                if (x >= COLUMN_COUNT)
                {
                    x = 0;
                    y++;
                }
            }
        }
    }
}
