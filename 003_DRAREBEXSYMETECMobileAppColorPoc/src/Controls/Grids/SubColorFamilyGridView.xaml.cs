using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using System.Collections.Specialized;
using Primer.Xamarin.Constants;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Grids
{
    [SuppressMessage("Style", "IDE0052", Justification = "OnDisplayChanged Must Take PropertyChangedEventArgs e")]
    public partial class SubColorFamilyGridView : ContentView
    {
        private Directions _Direction = Directions.ByRow;
        private string _NoItemsMessage = string.Empty;

        public SubColorFamilyGridView()
        {
            InitializeComponent();
        }

        public string NoItemsMessage
        {
            get { return _NoItemsMessage; }
            set
            {
                _NoItemsMessage = value;
                // The property name is taken from the setter's own method name with "set_"
                // removed. OnDisplayChanged rebuilds the whole grid whatever name it is given.
                OnDisplayChanged(new System.ComponentModel.PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_","")));
            }
        }

        public Directions Direction
        {
            get { return _Direction; }
            set
            {
                _Direction = value;
                OnDisplayChanged(new System.ComponentModel.PropertyChangedEventArgs(MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        public enum Directions
        {
            ByRow = 1,
            ByColumn = 2
        }

        public static readonly BindableProperty ColorSubFamiliesProperty = BindableProperty.Create("ObservableCollection", typeof(ObservableCollection<ColorFamilyLite>), typeof(StackLayout), defaultValue: null, BindingMode.OneWay, null, null, null, null, null);
        public ObservableCollection<ColorFamilyLite> ColorSubFamilies { get => (ObservableCollection<ColorFamilyLite>)GetValue(ColorSubFamiliesProperty); set => SetValue(ColorSubFamiliesProperty, value); }
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(ColorFamilyCard), defaultValue: false, BindingMode.OneWay, null, null, null, null, null);
        public bool IsSelectable { get => (bool)GetValue(IsSelectableProperty); set => SetValue(IsSelectableProperty, value); }
        /// <summary>
        /// This handler rebuilds the grid for any change to the bound collection.
        /// </summary>
        private void Colors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnDisplayChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ColorSubFamilies)));
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Assigning a new collection rebuilds the grid and hooks its changes, which rebuild it
            // through Colors_CollectionChanged.
            if (propertyName == ColorSubFamiliesProperty.PropertyName)
            {
                if (ColorSubFamilies != null)
                {
                    ColorSubFamilies.CollectionChanged -= Colors_CollectionChanged;
                    ColorSubFamilies.CollectionChanged += Colors_CollectionChanged;
                }
                OnDisplayChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ColorSubFamilies)));
            }
        }

        protected virtual void OnDisplayChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            #region Reset the Grid

            // The rows, columns and children are all rebuilt from scratch on every change, so the
            // column definitions from the XAML are replaced here.
            DisplayGrid.RowDefinitions.Clear();
            DisplayGrid.ColumnDefinitions.Clear();
            DisplayGrid.Children.Clear();

            #endregion

            #region Populate the Grid
            // When ColorSubFamilies is null the grid stays empty and no message is shown. The message
            // only appears for a list that exists but is empty.
            if (ColorSubFamilies != null)
            {
                if (ColorSubFamilies.Count > 0)
                {
                    // All grids will have 3 columns
                    DisplayGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
                    DisplayGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
                    DisplayGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });

                    int IndexColumn = 0; 
                    int IndexRow = 0;

                    // Determine the rows needed
                    int Rows = (int)((double)ColorSubFamilies.Count / 3d);
                    // Rounds the row count up so that a partial last row still gets a definition.
                    // 7 families give 2 from the division, and the remainder bumps it to 3.
                    if (ColorSubFamilies.Count % 3 > 0)
                        Rows++;

                    // Each row gets an equal star weight of 100/Rows, so all rows share the height
                    // evenly. For 7 families, Rows is 3 and each row gets a weight of about 33.3.
                    // Count is above zero here, so Rows is at least 1.
                    double EqualSplit = (1 / (double)Rows) * 100;

                    // Create the rows
                    for (int i = 0; i < Rows; i++)
                    {
                        DisplayGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(EqualSplit, GridUnitType.Star) });
                    }

                    // Create the cards
                    foreach (ColorFamilyLite cf in ColorSubFamilies)
                    {
                        // Each card reads IsSelectable at the moment it is created. Changing
                        // IsSelectable later does not rebuild the grid through OnPropertyChanged.
                        var CFC = new SubColorFamilyCard(cf, IsSelectable);

                        DisplayGrid.Children.Add(CFC, IndexColumn, IndexRow);

                        if (Direction == Directions.ByRow)
                        {
                            IndexColumn++;
                            // In row order the column wraps after index 2, which matches the three
                            // columns defined above.
                            if (IndexColumn > 2)
                            {
                                IndexColumn = 0;
                                IndexRow++;
                            }
                        }
                        else if (Direction == Directions.ByColumn)
                        {
                            IndexRow++;
                            // In column order each column is filled top to bottom before the next
                            // one starts. With 7 families and 3 rows, the columns hold 3, 3 and 1.
                            if (IndexRow >= Rows)
                            {
                                IndexRow = 0;
                                IndexColumn++;
                            }
                        }
                    }
                }
                else
                {
                    // Create a message that is displayed when no items are given.
                    DisplayGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
                    // The empty-state layout uses a single star column and an auto-height row so
                    // that the centred message keeps its natural height.
                    DisplayGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto});

                    DisplayGrid.Children.Add(new Label() 
                    { 
                        Text = _NoItemsMessage,
                        Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreText),
                        VerticalTextAlignment = TextAlignment.Center,
                        HorizontalTextAlignment = TextAlignment.Center
                    });
                }
            }

            #endregion

        }
    }
}
