// Stand-in for Rg.Plugins.Popup's popup service: PopupNavigation.Instance keeps the stack of shown popups,
// raises Popped and sends the pages their appearing/disappearing, as the package does on a phone.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Events;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    /// <summary>
    /// The library's interface also has Pushing, Pushed and Popping events and PopAllAsync; this
    /// stub has none of them.
    /// </summary>
    public interface IPopupNavigation
    {
        event EventHandler<PopupNavigationEventArgs> Popped;
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Events
{
    /// <summary>
    /// Empty in this stub; the library's arguments give the popped Page and whether it was
    /// animated.
    /// </summary>
    public class PopupNavigationEventArgs : EventArgs
    {
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();

        public static Task PopAsync(bool animate = true)
        {
            return Instance.PopAsync(animate);
        }

        class PopupNavigationImpl : IPopupNavigation
        {
            readonly List<PopupPage> stack = new List<PopupPage>();
            // on a phone a popped page stays on top while it closes (until the main loop runs on); popping it again meanwhile does nothing
            PopupPage closing;

            public event EventHandler<PopupNavigationEventArgs> Popped;

            public IReadOnlyList<PopupPage> PopupStack => stack.AsReadOnly();

            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (page == null)
                    throw new ArgumentNullException(nameof(page));
                if (stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already.");
                // a popup is shown over the main page and finds its resources through it
                if (page.Parent == null && Application.Current != null)
                    page.Parent = (Element)Application.Current.MainPage ?? Application.Current;
                closing = null;
                stack.Add(page);
                ((IPageController)page).SendAppearing();
                // The animate argument is ignored: the page shows at once and the task is already
                // complete, where the package animates the popup in.
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (closing != null)
                    return Task.CompletedTask;
                if (stack.Count == 0)
                    throw new IndexOutOfRangeException("No popup page in the popup stack.");
                return RemovePageAsync(stack[stack.Count - 1], animate);
            }

            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (page != null && page == closing)
                    return Task.CompletedTask;
                var wasTop = stack.Count > 0 && stack[stack.Count - 1] == page;
                if (!stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already.");
                ((IPageController)page).SendDisappearing();
                Popped?.Invoke(this, new PopupNavigationEventArgs());
                var mainLoop = SynchronizationContext.Current;
                if (wasTop && mainLoop != null)
                {
                    closing = page;
                    mainLoop.Post(_ => { if (closing == page) closing = null; }, null);
                }
                return Task.CompletedTask;
            }
        }
    }
}
