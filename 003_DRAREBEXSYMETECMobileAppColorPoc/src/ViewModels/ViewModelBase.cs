/*
 * Serves as the shared base for view models. It wraps the navigation helper and the modal alert
 * helper and keeps a CanNavigate flag that commands use as their can-execute test. RunTask is the
 * central wrapper: it sets IsBusy and, by default, locks navigation while the given task is
 * awaited. It clears both when the task succeeds, is cancelled, or fails, and a failure is either
 * shown in an alert or rethrown. Most navigation methods post their work to the main thread and
 * return before it happens. PushToPage and SwitchToTab await the helper directly.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Input;
	using MvvmHelpers;
	using DRAREBEX.Mobile.FeatureToggling.Interfaces;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
	using Xamarin.Forms;
	using ModalHelper = Primer.Xamarin.Helpers.ModalHelper;

	public class ViewModelBase : BaseViewModel
	{
		bool _canNavigate = true;
		/// <summary>
		/// The registry is resolved from DependencyService on every access, not cached.
		/// </summary>
		protected IFeaturesRegistry FeaturesRegistry => DependencyService.Resolve<IFeaturesRegistry>();

		public bool CanNavigate
		{
			get => _canNavigate;
			set
			{
				_canNavigate = value;
				OnPropertyChanged(nameof(CanNavigate));
			}
		}

		/// <summary>
		/// Both delegates read CanNavigate each time they are called, so commands built with them
		/// always see the current flag value.
		/// </summary>
		public Func<object, bool> AllowNavigationObj => (arg) => CanNavigate;
		public Func<bool> AllowNavigation => () => CanNavigate;


		/// <summary>
		/// An int parameter pops that many pages. Any other parameter, including null, pops one
		/// page.
		/// </summary>
		public ICommand BackCommand => new Command(p => GoBack(p is int count ? count : 1));

		public virtual void GoBack(int count = 1)
		{
			PopPage(count);
		}

		public async Task PushToPage(Page page)
		{
			await NavigationHelper.PushAsync(page);
		}

		public void PushModal(Page page, bool isAnimated = false)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				await NavigationHelper.PushModalAsync(page, isAnimated);
			});
		}

		/// <summary>
		/// The pop is ignored while IsBusy is set, so back requests made during a RunTask do
		/// nothing.
		/// </summary>
		private void PopPage(int count = 1)
		{
			if (IsBusy)
			{
				return;
			}

			Device.BeginInvokeOnMainThread(async () =>
			{
				await NavigationHelper.PopAsync(count);
			});
		}

		public void PopModal(bool isAnimated = false)
		{
			Device.BeginInvokeOnMainThread(async () =>
			{
				await NavigationHelper.PopModalAsync(isAnimated);
			});
		}

		public void RemovePage(Page page)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				NavigationHelper.RemovePage(page);
			});
		}

		public void InsertBeforePage(Page page, Page before)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				NavigationHelper.InsertPageBefore(page, before);
			});
		}

		/// <summary>
		/// Tab types with no matching case fall through and do nothing.
		/// </summary>
		public async Task SwitchToTab(TabType tabType, bool isPopToRoot = false)
		{
			switch (tabType)
			{
				case TabType.Home:
					await NavigationHelper.SwitchToHomeTab(isPopToRoot);
					break;
				case TabType.Cart:
					await NavigationHelper.SwitchToCartTab(isPopToRoot);
					break;
				case TabType.Menu:
					await NavigationHelper.SwitchToMenuTab(isPopToRoot);
					break;
				case TabType.MyColors:
					await NavigationHelper.SwitchToMyColorsTab(isPopToRoot);
					break;
				default:
					break;
			}
		}

		public void DisplayAlert(string title, string message, string cancel)
		{
			ModalHelper.DisplayAlert(title, message, cancel);
		}

		public async Task<bool> DisplayAlertAsync(string title, string message, string cancel)
		{
			return await Primer.Xamarin.Helpers.ModalHelper.DisplayAlert(title, message, cancel);
		}

		public async Task<bool> DisplayAlert(string title, string message, string cancel, string accept)
		{
			return await ModalHelper.DisplayAlert(title, message, cancel, accept);
		}

		public void ResetApp()
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				NavigationHelper.ResetApp();
			});
		}

		/// <summary>
		/// The task argument is created before this method runs, so its synchronous part has
		/// already executed before IsBusy is set. The token is checked only once, here, and cannot
		/// stop a task already in progress.
		/// </summary>
		public async Task RunTask(Task task, bool handleException = true, bool lockNavigation = true, CancellationTokenSource token = null, [CallerMemberName] string caller = "")
		{
			if (token != null && token.IsCancellationRequested)
			{
				return;
			}
			Exception exception = null;
			try
			{
				UpdateIsBusy(true, lockNavigation);
				await task;
				// Runs only on success; the other paths reset the state on their own.
				UpdateIsBusy(false, false);
			}
			catch (TaskCanceledException)
			{
				//Ignore this exception as occurs Task was cancelled
				UpdateIsBusy(false, false);
			}
			catch (AggregateException ae)
			{
				// This walks to the innermost exception. For example, an AggregateException
				// wrapping an InvalidOperationException that wraps an IOException yields the
				// IOException.
				Exception inner = ae.InnerException;
				while (inner.InnerException != null)
				{
					inner = inner.InnerException;
				}
				exception = inner;
			}
			catch (Exception ex)
			{
				exception = ex;
			}
			if (exception != null)
			{
				if (handleException)
				{
					// The alert shows the message of one further inner exception when there is
					// one, otherwise the exception's own message.
					DisplayAlert("Error", (exception.InnerException ?? exception).Message, "OK");
				}
				else
				{
					// The busy state is reset before the exception is rethrown.
					UpdateIsBusy(false, false);
					ExceptionDispatchInfo.Capture(exception).Throw();
				}
				// After an error that was shown to the user, the busy flag is cleared and
				// navigation is unlocked.
				UpdateIsBusy(false, false);
			}
		}

		/// <summary>
		/// Called with (true, true), it sets busy and locks navigation. Called with (false, false),
		/// it clears busy and unlocks navigation. Busy and navigation are independent, so (true,
		/// false) leaves navigation allowed while busy.
		/// </summary>
		void UpdateIsBusy(bool isBusy, bool lockNavigation = true)
		{
			IsBusy = isBusy;
			CanNavigate = !lockNavigation;
		}
	}
}
