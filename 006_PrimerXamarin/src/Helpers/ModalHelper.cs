/*
 * Shows popups on the Rg.Plugins.Popup navigation stack, always pushing them from the main thread.
 * DisplayAlert returns a task driven by a TaskCompletionSource, so callers can await the outcome
 * while the popup work runs later on the UI thread; DisplayInfoModal returns nothing.
 */
using System;
using System.Threading.Tasks;
using Primer.Xamarin.Components;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;

namespace Primer.Xamarin.Helpers
{
    public class ModalHelper
    {
        public static Task<bool> DisplayAlert(string title, string message, string cancel, string accept = null, bool isWaitForResult = false)
        {
            var tcs = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // With an accept button or isWaitForResult, the task waits until a popup
                    // closes; otherwise it completes with false as soon as the push finishes.
                    if( accept != null || isWaitForResult)
                    {
                        #pragma warning disable CS0618 // Type or member is obsolete
                        Alert alert = accept != null ? new Alert(title, message, cancel, accept) : new Alert(title, message, cancel);
                        #pragma warning restore CS0618 // Type or member is obsolete

                        // Declared null first so the lambda can refer to itself and unsubscribe
                        // after one call. Popped belongs to the shared navigation instance, so the
                        // first popup closed from here on, whichever it is, supplies the result.
                        EventHandler<Rg.Plugins.Popup.Events.PopupNavigationEventArgs> onPopped = null;
                        onPopped = (object sender, Rg.Plugins.Popup.Events.PopupNavigationEventArgs args) =>
                        {
                            var accepted = alert.GetAlertResult();
                            tcs.TrySetResult(accepted);

                            // ---- unregister ----
                            PopupNavigation.Instance.Popped -= onPopped;
                        };
                        PopupNavigation.Instance.Popped += onPopped;
                        await PopupNavigation.Instance.PushAsync(alert, true);
                    }
                    else
                    {
                        await PopupNavigation.Instance.PushAsync(new Alert(title, message, cancel), true);
                        tcs.TrySetResult(false);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from building or pushing the alert faults the returned task
                    // instead of being lost on the UI thread.
                    tcs.TrySetException(ex);
                }
            });
            return tcs.Task;
        }

        public static void DisplayInfoModal(string title, string message)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopupNavigation.Instance.PushAsync(new InfoModal(title, message), true);
            });
        }
    }
}
