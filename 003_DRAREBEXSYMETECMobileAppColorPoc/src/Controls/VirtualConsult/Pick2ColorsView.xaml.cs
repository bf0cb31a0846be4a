/*
 * Hosts a content view whose compiled XAML layout binds to its own view model, built either with
 * no arguments or from a list of SwipableColor items.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pick2ColorsView : ContentView
    {
        public Pick2ColorsView()
        {
            InitializeComponent();
            BindingContext = new Pick2ColorsViewModel();
        }
        /// <summary>
        /// The caller's lastDisplayed list is passed to the view model as is, with no null or empty
        /// check in this constructor.
        /// </summary>
        public Pick2ColorsView(List<SwipableColor> lastDisplayed)
        {
            InitializeComponent();
            BindingContext = new Pick2ColorsViewModel(lastDisplayed);
        }
    }
}
