/*
 * Shows a popup modal that fills its title, subtitle and body labels from constructor arguments,
 * shows a header image only when an image source is given, and closes itself when its button is
 * clicked.
 */
using System;
using Primer.Xamarin.Components;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InformationModal : Modal
    {
        private string _ImageSource;
        public InformationModal(string title, string subtitle, string body, string imageSource)
        {
            // Must run first, because it creates the named labels and image that the following
            // lines set.
            InitializeComponent();

            titleLabel.Text = title;
            subtitleLabel.Text = subtitle;
            bodyLabel.Text = body;            
            _ImageSource = imageSource;

            if (!string.IsNullOrEmpty(_ImageSource))
            {
                headerImage.Source = String.IsNullOrEmpty(_ImageSource) ? Extensions.LocalizedImageSourceExtension.GetImage(Constants.AppConstants.HomepageSampleImage) : _ImageSource;
            }
            else
            {
                // With no image source, the header image is hidden rather than shown empty.
                headerImage.IsVisible = false;
            }
        }
        private void Button_Clicked(object sender, System.EventArgs e)
        {
            // Pops the topmost popup with animation; the task is not awaited.
            PopupNavigation.Instance.PopAsync(true);
        }
    }
}
