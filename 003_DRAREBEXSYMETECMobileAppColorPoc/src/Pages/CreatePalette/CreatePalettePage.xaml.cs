/*
 * Shows a palette through a CreatePaletteViewModel, with a header whose only button is a
 * right-hand done button that calls the view model's Close, and keeps the accordion panels in
 * accordionGrid exclusive so that at most one stays open when panels open one at a time.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Primer.Xamarin.Components;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CreatePalette
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreatePalettePage : BasePage
    {
        public CreatePalettePage(UserPalette palette)
        {
            // The view model is set before InitializeComponent, so the XAML bindings find it as
            // soon as they are created.
            this.BindingContext = new CreatePaletteViewModel(palette);
            InitializeComponent();
            Title = Converters.TranslateExtension.GetValue("Palette_Create_Title");
            ShowLogo = false;
            RightButtonText = Converters.TranslateExtension.GetValue("Header_DoneCTA");
            RightButtonType = Primer.Xamarin.Pages.BasePage.ButtonType.Button;
            ShowRightButton = true;
            ShowLeftButton = false;
            
            // The view model is read from BindingContext only when the button is tapped, so it
            // must still be a CreatePaletteViewModel then.
            RightButtonCommand = new Command(() =>
            {
                ((CreatePaletteViewModel)this.BindingContext).Close();
            });
        }
        
        private void TapGestureRecognizer_OnAccordionOpened(object sender, EventArgs e)
        {
            // Every grid child is cast to AccordionPanel, so the grid may hold only panels.
            // Example: A is open and B opens; A closes, C stays closed, B stays open.
            foreach (var child in accordionGrid.Children)
            {
                var accordionPanel = (AccordionPanel) child;
                var accordionPanelSendert = (AccordionPanel) sender;
                
                if(accordionPanel != accordionPanelSendert && 
                   accordionPanel.IsOpen)
                {
                    accordionPanel.IsOpen = false;
                }
            }
        }
    }
}
