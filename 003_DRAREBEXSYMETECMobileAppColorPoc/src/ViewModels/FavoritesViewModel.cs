/*
 * Holds the selected position of a favorites view and a feature flag that controls whether palette
 * creation is shown. The flag starts as a local false value and is replaced when the asynchronous
 * feature lookup started by the constructor finishes.
 */
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Model;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class FavoritesViewModel : ViewModelBase
    {
        #region Fields
        private int _PositionSelected;
        private IFeature<bool> _ShowCreatePalette = new Feature<bool>(false);
        #endregion
        #region Ctor
        public FavoritesViewModel()
        {
            // The lookup runs on a background task so construction does not wait for it. Bindings
            // see false until the setter raises its change notification.
            Task.Run(async () =>
            {
                this.ShowCreatePalette = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowCreatePalette);
            });
        }
        #endregion
        #region Public

        public int PositionSelected
        {
            get => _PositionSelected;
            set
            {
                _PositionSelected = value;
                OnPropertyChanged();
            }
        }

        public ICommand SelectItemCommand => new Command<string>(param =>
        {
            // The command parameter must be an integer string. For example, "2" sets position 2,
            // and any other text makes int.Parse throw.
            PositionSelected = int.Parse(param);
        });

        public IFeature<bool> ShowCreatePalette
        {
            get => _ShowCreatePalette;
            set
            {
                _ShowCreatePalette = value;
                OnPropertyChanged();
            }
        }

        #endregion
    }
}
