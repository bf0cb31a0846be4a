/*
 * Offers two cards, one to take a photo with the camera and one to pick a photo from the gallery,
 * and both lead to a color picking page. Each handler requests permissions one after another and
 * stops at the first refusal, then checks that the device supports the action. It then gets a
 * media file and pushes the page through RunTask, passing the file and a source tag. Analytics are
 * sent after the push, and any exception in a handler goes to crash reporting instead of the UI.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Xamarin.Forms;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards;

	using static Converters.TranslateExtension;
	using Interfaces;
	using Plugin.Media.Abstractions;
	using Plugin.Media;
	using Pages.MatchFromPhoto;
	using Microsoft.AppCenter.Crashes;
	using Xamarin.Essentials;
	using static Classes.Globals;

	public class MatchViewModel : ViewModelBase
	{
		public MatchViewModel()
		{
			// The command's can-execute test is AllowNavigation, which ties the card to the base
			// class's CanNavigate flag. That flag is cleared while RunTask runs.
			TakePhoto = new IconCardHorizontal(GetValue("MatchFromPhotoPage_TakePhoto"),
												new Command(OnTakePhoto, AllowNavigation),
												"\ue028");

			LibraryPhoto = new IconCardHorizontal(GetValue("MatchFromPhotoPage_PickFromGallery"),
													   new Command(OnPickPhoto, AllowNavigation),
													   "\ue01f");
		}

		public ContentView TakePhoto { get; set; }
		public ContentView LibraryPhoto { get; set; }

		/// <summary>
		/// This is async void because it runs as a command handler. The whole body sits in
		/// try/catch so that no exception escapes to the caller's context.
		/// </summary>
		async void OnTakePhoto()
		{
			try
			{
				// An empty string means every permission was granted. Otherwise it holds the label
				// of the first permission refused. For example, if the camera is granted and
				// photos are refused, the label is "Camera Roll" and storage is never requested.
				var deniedString = "";

				var cameraStatus = await CheckAndRequestPermissionAsync(new Permissions.Camera());
				if (cameraStatus != PermissionStatus.Granted)
				{
					deniedString = "Camera";
				}
				else
				{
					var photoStatus = await CheckAndRequestPermissionAsync(new Permissions.Photos());
					if (photoStatus != PermissionStatus.Granted)
					{
						deniedString = "Camera Roll";
					}
					else
					{
						var storageStatus = await CheckAndRequestPermissionAsync(new Permissions.StorageWrite());
						if (storageStatus != PermissionStatus.Granted)
						{
							deniedString = "Storage Write";
						}
					}
				}

				if (!string.IsNullOrEmpty(deniedString))
				{
					DisplayAlert(GetValue("Permissions_Denied"), string.Format(GetValue("Permissions_DeniedCheckSettings"), deniedString), GetValue("Ok"));
					return;
				}

				// Even with all permissions granted, a device without a usable camera stops here
				// with an alert.
				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					DisplayAlert(GetValue("Permissions_Error"), string.Format(GetValue("Permissions_NotAvailable"), GetValue("Permissions_Camera")), GetValue("Ok"));
					return;
				}

				// The photo is also saved to the album under a folder named after the app. With
				// PhotoSize.MaxWidthHeight, the plugin caps the larger side at 2000.
				var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
				{
					Directory = AppInfo.Name,
					SaveToAlbum = true,
					CompressionQuality = 75,
					CustomPhotoSize = 50,
					PhotoSize = PhotoSize.MaxWidthHeight,
					MaxWidthHeight = 2000,
					DefaultCamera = CameraDevice.Rear,
				});

				// A null file, as when capture is dismissed, ends the handler with no navigation
				// and no analytics event.
				if (file == null)
				{
					return;
				}
				// With handleException true, RunTask shows a failed push in an alert and does not
				// rethrow, so the analytics event below is still sent.
				await RunTask(PushToPage(new PickColorPage(file, "TakePhoto")), true);
				DependencyService.Get<IAnalyticsManager>().SendEvent("match_option_clicked", new List<string> { "TakePhoto" });
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
		}

		/// <summary>
		/// This follows the same order as OnTakePhoto but needs only the photos and storage-read
		/// permissions and skips the camera check.
		/// </summary>
		async void OnPickPhoto()
		{
			try
			{
				var deniedString = "";

				var photoStatus = await CheckAndRequestPermissionAsync(new Permissions.Photos());
				if (photoStatus != PermissionStatus.Granted)
				{
					deniedString = "Camera Roll";
				}
				else
				{
					var storageStatus = await CheckAndRequestPermissionAsync(new Permissions.StorageRead());
					if (storageStatus != PermissionStatus.Granted)
					{
						deniedString = "Storage Write";
					}
				}

				if (!string.IsNullOrEmpty(deniedString))
				{
					DisplayAlert(GetValue("Permissions_Denied"), string.Format(GetValue("Permissions_DeniedCheckSettings"), deniedString), GetValue("Ok"));
					return;
				}

				if (!CrossMedia.Current.IsPickPhotoSupported)
				{
					DisplayAlert(GetValue("Permissions_Error"), string.Format(GetValue("Permissions_NotAvailable"), GetValue("Permissions_Photos")), GetValue("Ok"));
					return;
				}
				// Gallery picks ask the plugin for its medium size. No maximum dimension is set.
				var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
				{
					PhotoSize = PhotoSize.Medium
				});

				if (file == null)
				{
					return;
				}
				await RunTask(PushToPage(new PickColorPage(file, "PickPhoto")), true);
				DependencyService.Get<IAnalyticsManager>().SendEvent("match_option_clicked", new List<string> { "PickPhoto" });
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex);
			}
		}


		/// <summary>
		/// The status is checked first and a request is made only when it is not granted, so an
		/// already-granted permission shows no prompt. The result of the request is returned as it
		/// comes, whether granted or not.
		/// </summary>
		public async Task<PermissionStatus> CheckAndRequestPermissionAsync<T>(T permission)
			where T : Xamarin.Essentials.Permissions.BasePermission
		{
			var status = await permission.CheckStatusAsync();
			if (status != PermissionStatus.Granted)
			{
				status = await permission.RequestAsync();
			}

			return status;
		}

	}
}
