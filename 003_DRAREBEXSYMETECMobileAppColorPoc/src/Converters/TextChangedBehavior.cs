/*
 * Behavior that runs a SearchBar's SearchCommand on every text change and passes it the new text,
 * so results update while typing instead of only on submit.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
    public class TextChangedBehavior : Behavior<SearchBar>
    {

        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += Bindable_TextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            base.OnDetachingFrom(bindable);
            // Unsubscribing on detach stops the bar from holding this behavior's handler.
            bindable.TextChanged -= Bindable_TextChanged;
        }

        private void Bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((SearchBar)sender).SearchCommand?.Execute(e.NewTextValue);
        }
    }
}
