namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AppCenter.Crashes;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
    using Primer.Xamarin.Components;
    using Primer.Xamarin.Helpers;
    using Xamarin.Forms;

    /// <summary>
    /// Navigation Helper Class.
    /// </summary>
    public static class NavigationHelper
    {
        /// <summary>
        /// Application.Current.MainPage must be a NavigationPage. Otherwise this is null, and every
        /// member that reads CurrentPage throws NullReferenceException.
        /// </summary>
        public static NavigationPage NavPage => Application.Current.MainPage as NavigationPage;

        public static Page CurrentPage => NavPage.CurrentPage;

        /// <summary>
        /// This is the outer stack's top page's navigation. Callers check for BaseTabPage first, so
        /// a tab's own stack is used when there is one.
        /// </summary>
        private static INavigation Navigation => CurrentPage.Navigation;

        /// <summary>
        /// Removes the top-most page from the navigation stack.
        /// </summary>
        /// <param name="count"> Pop Count.</param>
        /// <returns> Task. </returns>
        public static async Task PopAsync(int count = 1)
        {
            // Any failure is sent to Crashes and not rethrown. The loop stops at the first failing
            // pop, so callers never see the error.
            try
            {
                var c = 0;
                // Each pass counts even when nothing was popped. Count is therefore an upper
                // bound: with count 3 and a tab stack of 2, one page is popped and two passes do
                // nothing.
                while (c < count)
                {
                    // Inside a tab, only that tab's stack is popped. The outer stack is never
                    // touched here, even when the tab is at its root.
                    if (CurrentPage is BaseTabPage baseTabPage)
                    {
                        var currentPage = baseTabPage.CurrentPage;
                        if (currentPage.Navigation.NavigationStack.Count > 1)
                        {
                            var currentIndex = GetCurrentStackCount();
                            // The name is read before popping, because afterwards the top of the
                            // stack is a different page. GetCurrentStackCount reads this same tab
                            // stack, so index count - 1 is the top.
                            var currentPageName = currentPage.Navigation.NavigationStack[currentIndex - 1]?.GetType().Name;
                            await currentPage.Navigation.PopAsync();
                            DependencyService.Get<IAnalyticsManager>().SendEvent("back_clicked", new List<string>()
                            {
                                currentPageName,
                            });
                        }
                    }
                    else if (Navigation.NavigationStack.Count > 1)
                    {
                        await Navigation.PopAsync();
                    }

                    c++;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Pops to the root page of the stack.
        /// </summary>
        /// <param name="isAnimated"> A animation flag. </param>
        /// <returns> Task. </returns>
        public static async Task PopToRoot(bool isAnimated = false)
        {
            // Pops happen only when a tab page is showing. Otherwise this method does nothing.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                // The outer stack is popped to its root only when the current tab is already at
                // its own root.
                if (baseTabPage.CurrentPage.Navigation.NavigationStack.Count > 1)
                {
                    await baseTabPage.CurrentPage.Navigation.PopToRootAsync(isAnimated);
                }
                else if (Navigation.NavigationStack.Count > 1)
                {
                    await Navigation.PopToRootAsync(isAnimated);
                }
            }
        }

        /// <summary>
        /// Removes the page that is at the top of the modal navigation stack.
        /// </summary>
        /// <param name="isAnimated"> A animation flag. </param>
        /// <returns> Task. </returns>
        public static async Task PopModalAsync(bool isAnimated = false)
        {
            // PopModalAsync on an empty modal stack is skipped, so calling this with no modal open
            // is a no-op.
            if (Navigation.ModalStack.Count >= 1)
            {
                await Navigation.PopModalAsync(isAnimated);
            }
        }

        /// <summary>
        /// Pushes the specified page onto the modal navigation stack.
        /// </summary>
        /// <param name="page"> The new page. </param>
        /// <param name="isAnimated"> A animation flag. </param>
        /// <returns> Task. </returns>
        public static async Task PushModalAsync(Page page, bool isAnimated = false)
        {
            // A modal is pushed through the tab's own navigation when a tab page is showing.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.CurrentPage.Navigation.PushModalAsync(page, isAnimated);
            }
            else
            {
                await Navigation.PushModalAsync(page, isAnimated);
            }
        }

        /// <summary>
        /// Pushes the specified page onto the navigation stack.
        /// </summary>
        /// <param name="page"> Page. </param>
        /// <returns> Task. </returns>
        public static async Task PushAsync(Page page)
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.CurrentPage.Navigation.PushAsync(page);
            }
            else
            {
                await Navigation.PushAsync(page);
            }
        }

        /// <summary>
        /// Removes a page from the navigation stack.
        /// </summary>
        /// <param name="page"> The page to remove. </param>
        public static void RemovePage(Page page)
        {
            // The page must be in the stack being edited: the tab's stack when a tab page is
            // showing, the outer stack otherwise.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                baseTabPage.CurrentPage.Navigation.RemovePage(page);
            }
            else
            {
                Navigation.RemovePage(page);
            }
        }

        /// <summary>
        /// Inserts a page into the navigation stack immediately before the specified page.
        /// </summary>
        /// <param name="page"> The page to insert. </param>
        /// <param name="before"> The page to insert before. </param>
        public static void InsertPageBefore(Page page, Page before)
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                baseTabPage.CurrentPage.Navigation.InsertPageBefore(page, before);
            }
            else
            {
                Navigation.InsertPageBefore(page, before);
            }
        }

        /// <summary>
        /// Switches to the Home tab.
        /// </summary>
        /// <param name="isPopToRoot"> An aminatior flag.</param>
        /// <returns> System.Threading.Task. </returns>
        public static async Task SwitchToHomeTab(bool isPopToRoot = false)
        {
            // The tab-switch methods do nothing unless the current page is a BaseTabPage.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.SwitchToHomeTab(isPopToRoot);
            }
        }

        /// <summary>
        /// Switches to Cart tab.
        /// </summary>
        /// <param name="isPopToRoot"> An aminatior flag.</param>
        /// <returns> System.Threading.Task. </returns>
        public static async Task SwitchToCartTab(bool isPopToRoot = false)
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.SwitchToCartTab(isPopToRoot);
            }
        }

        /// <summary>
        /// Switches to Menu tab.
        /// </summary>
        /// <param name="isPopToRoot"> An aminatior flag.</param>
        /// <returns> System.Threading.Task. </returns>
        public static async Task SwitchToMenuTab(bool isPopToRoot = false)
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.SwitchToMenuTab(isPopToRoot);
            }
        }

        /// <summary>
        /// Switches to the My Colors tab.
        /// </summary>
        /// <param name="isPopToRoot"> An aminatior flag.</param>
        /// <returns> System.Threading.Task. </returns>
        public static async Task SwitchToMyColorsTab(bool isPopToRoot = false)
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                await baseTabPage.SwitchToMyColorsTab(isPopToRoot);
            }
        }

        /// <summary>
        /// Displays default alert modal.
        /// </summary>
        /// <param name="title"> Modal title.</param>
        /// <param name="message"> Modal message.</param>
        /// <param name="accept"> An accept button value.</param>
        /// <param name="cancel"> A cancel button value.</param>
        /// <returns> True if have accept button otherwise false. </returns>
        public static Task<bool> DisplayAlert(string title, string message, string cancel, string accept = null)
        {
            // The alert is shown on the main thread, so this can be called from any thread. The
            // task completes once the user dismisses the alert.
            var tcs = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if (CurrentPage is BaseTabPage baseTabPage)
                    {
                        // Without an accept label, a one-button alert is shown and the result is
                        // always false. The signature takes cancel before accept, while
                        // DisplayAlert takes accept first.
                        if (accept != null)
                        {
                            var result = await baseTabPage.CurrentPage.DisplayAlert(title, message, accept, cancel);
                            tcs.TrySetResult(result);
                        }
                        else
                        {
                            await baseTabPage.CurrentPage.DisplayAlert(title, message, cancel);
                            tcs.TrySetResult(false);
                        }
                    }
                    else
                    {
                        if (accept != null)
                        {
                            var result = await CurrentPage.DisplayAlert(title, message, accept, cancel);
                            tcs.TrySetResult(result);
                        }
                        else
                        {
                            await CurrentPage.DisplayAlert(title, message, cancel);
                            tcs.TrySetResult(false);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // UI errors come back through the returned task, not from this call.
                    tcs.TrySetException(exc);
                }
            });

            return tcs.Task;
        }

        /// <summary>
        /// Displays deafult prompt modal.
        /// </summary>
        /// <param name="title"> Modal title.</param>
        /// <param name="message"> Modal message.</param>
        /// <param name="keyboard"> A keyboard type.</param>
        /// <param name="maxLength"> Max length of text.</param>
        /// <param name="cancel"> A cancel button value.</param>
        /// <param name="accept"> An accept button value.</param>
        /// <param name="placeholder">PlaceHolder Text.</param>
        /// <returns> Task. </returns>
        public static Task<string> DisplayPrompt(string title, string message, Keyboard keyboard, int maxLength = 10, string cancel = "Cancel", string accept = "OK", string placeholder = null)
        {
            // The prompt is shown on the main thread, and the task carries the entered text. By
            // default the input is capped at 10 characters.
            var tcs = new TaskCompletionSource<string>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if (CurrentPage is BaseTabPage baseTabPage)
                    {
                        var result = await baseTabPage.CurrentPage.DisplayPromptAsync(title, message, accept, cancel, placeholder, maxLength, keyboard);
                        tcs.TrySetResult(result);
                    }
                    else
                    {
                        var result = await CurrentPage.DisplayPromptAsync(title, message, accept, cancel, placeholder, maxLength, keyboard);
                        tcs.TrySetResult(result);
                    }
                }
                catch (Exception exc)
                {
                    tcs.TrySetException(exc);
                }
            });

            return tcs.Task;
        }

        /// <summary>
        /// Get Current Stack Count.
        /// </summary>
        /// <returns>Current Stack count. </returns>
        public static int GetCurrentStackCount()
        {
            // The count comes from the stack that is actually visible: the selected tab's stack,
            // then a MasterDetailPage's Detail stack, then the outer page's stack.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                return baseTabPage.CurrentPage.Navigation.NavigationStack.Count;
            }
            else if (CurrentPage is MasterDetailPage masterDetail)
            {
                return masterDetail.Detail.Navigation.NavigationStack.Count;
            }

            return CurrentPage.Navigation.NavigationStack.Count;
        }

        /// <summary>
        /// Gets Current Stack Pages.
        /// </summary>
        /// <returns> List of Pages. </returns>
        public static List<Page> GetPageStack()
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                return baseTabPage.CurrentPage.Navigation.NavigationStack.ToList();
            }
            else if (CurrentPage is MasterDetailPage masterDetail)
            {
                return masterDetail.Detail.Navigation.NavigationStack.ToList();
            }

            return CurrentPage.Navigation.NavigationStack.ToList();
        }

        /// <summary>
        /// Gets current page's name.
        /// </summary>
        /// <returns>Current Page's name.</returns>
        public static string GetCurrentPageName()
        {
            // The top page sits at index count - 1. An empty stack gives index -1, which throws.
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                var currentPage = baseTabPage.CurrentPage;
                return currentPage.Navigation.NavigationStack[GetCurrentStackCount() - 1]?.GetType().Name;
            }

            return GetPageStack()[GetCurrentStackCount() - 1]?.GetType().Name;
        }

        /// <summary>
        /// Reset page to its initial state.
        /// </summary>
        public static void ResetApp()
        {
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                baseTabPage.ResetApp();
            }
        }

        /// <summary>
        /// Displays top toast notification with message.
        /// </summary>
        /// <param name="toast"> An instance of Toast.</param>
        /// <param name="direction">Top or Buttom.</param>
        /// <param name="isAutodismiss">Is message disappear after delay.</param>
        /// <param name="delayTime"> Delay time in ms.</param>
        public static void DisplayToast(Toast toast, Direction direction, bool isAutodismiss = true, int delayTime = 5000)
        {
            // The visible ContentPage is found by unwrapping in order: the selected tab, then a
            // NavigationPage inside it.
            var page = CurrentPage;
            if (CurrentPage is BaseTabPage baseTabPage)
            {
                page = baseTabPage.CurrentPage;
            }

            if (page is NavigationPage navigation)
            {
                page = navigation.CurrentPage;
            }

            // A toast is shown only when the page's root content is an AbsoluteLayout. Any other
            // layout shows nothing and raises no error.
            if (page is ContentPage content)
            {
                if (content.Content is AbsoluteLayout layout)
                {
                    // delayTime is in milliseconds. The default of 5000 hides the toast after 5
                    // seconds when isAutodismiss is true.
                    ToastHelper.ShowToastOnLayout(toast, layout, direction, isAutodismiss, delayTime);
                }
            }
        }
    }
}
