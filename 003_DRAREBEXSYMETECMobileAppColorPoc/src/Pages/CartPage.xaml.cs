/*
 * Cart page that creates its own CartViewModel as binding context and shows that model's Count on
 * its tab badge.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Plugin.Badge.Abstractions;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    public partial class CartPage : BasePage
    {
     
        public CartPage()
        {
            InitializeComponent();
            base.BindingContext = new CartViewModel();
            // The "Count" path resolves against the CartViewModel set just above.
            this.SetBinding(TabBadge.BadgeTextProperty, "Count");
        }
    }
}
