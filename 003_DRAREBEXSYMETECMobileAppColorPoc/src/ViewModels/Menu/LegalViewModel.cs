using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Menu
{
    /// <summary>
    /// View model for the legal menu: each card opens its localized URL, and the page shows the app
    /// version and a footer with the current year.
    /// </summary>
    public class LegalViewModel : ViewModelBase
    {
        public LegalViewModel()
        {
            TermsOfUseView = new MenuCard(TranslateExtension.GetValue("MenuPage_TermsOfUse"), new Command(() => { OnViewClicked(TranslateExtension.GetValue("URL_TermsOfUse"), "TermsOfUse"); }), "");

            PrivacyPolicyView = new MenuCard(TranslateExtension.GetValue("MenuPage_PrivacyPolicy"), new Command(() => { OnViewClicked(TranslateExtension.GetValue("URL_PrivacyPolicy"), "PrivacyPolicy"); }), "");

            CopyrightPolicyView = new MenuCard(TranslateExtension.GetValue("MenuPage_CopyrightPolicy"), new Command(() => { 
					OnViewClicked(TranslateExtension.GetValue("URL_CopyrightPolicy"), "Disclaimer"); 
				}), "");

            CALegalNoticesView = new MenuCard(TranslateExtension.GetValue("MenuPage_CA_LegalNotices"), new Command(() => {
                OnViewClicked(TranslateExtension.GetValue("URL_CA_LegalNotices"), "CALegalNotices");
            }), "");

            CADiscourseView = new MenuCard(TranslateExtension.GetValue("MenuPage_CA_Discourse"), new Command(() => {
                OnViewClicked(TranslateExtension.GetValue("URL_CA_Discourse"), "CADiscourse");
            }), "");

            IsNorbenexViewVisible = true;
            IsCookiesLinkVisible = TranslateExtension.GetValue("URL_CopyrightPolicy") != string.Empty;

            VersionNumber = DependencyService.Get<IAppVersionAndBuild>().GetVersionNumber();

			SetupFeatures();
		}

		private IFeature<bool> _ShowHeaderBanner;

		public IFeature<bool> ShowHeaderBanner
		{
			get { return _ShowHeaderBanner; }
			set { SetProperty(ref _ShowHeaderBanner, value); }
		}

		private IFeature<bool> _ShowBackgroundImage;

		public IFeature<bool> ShowBackgroundImage
		{
			get { return _ShowBackgroundImage; }
			set { SetProperty(ref _ShowBackgroundImage, value); }
		}

		/// <summary>
		/// Runs fire-and-forget from the constructor, so both feature properties stay null until
		/// the awaits finish and bindings must handle that.
		/// </summary>
		async void SetupFeatures()
		{
			ShowHeaderBanner = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHeaderBanner);
			ShowBackgroundImage = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowBackgroundImage);
		}

		public string VersionNumber { get; set; }
		/// <summary>
		/// Built on every read, so the footer year follows the device clock rather than a value
		/// fixed at construction.
		/// </summary>
		public string CopyRightText { get => TranslateExtension.GetValue("LegalPage_FooterText").Replace("{year}", DateTime.Now.Year.ToString()); }
		public ContentView TermsOfUseView { get; set; }
		public ContentView PrivacyPolicyView { get; set; }
		public ContentView CopyrightPolicyView { get; set; }
		public ContentView CALegalNoticesView { get; set; }
		public ContentView CADiscourseView { get; set; }
		public bool IsNorbenexViewVisible { get; set; }
		public bool IsCookiesLinkVisible { get; set; }

		private async Task<string> DownloadPdfFileAsync()
		{
			// The file name is fixed, so once a copy exists it is reused and never downloaded
			// again.
			string filePath = Path.Combine(FileSystem.AppDataDirectory, "CASupplyDiscourse.pdf");
			bool hasFileAlreadyBeenDownloaded = File.Exists(filePath);

			if (hasFileAlreadyBeenDownloaded)
			{
				return filePath;
			}

			HttpClient client = new HttpClient();
			byte[] fileBytes;


			// A failed download or write is reported to the user; the caller treats a null return
			// as "nothing to open".
			try
			{
				// CA_DISCOURSE_PDF_URL, when set, names another place to download the file from.
				fileBytes = await client.GetByteArrayAsync(Environment.GetEnvironmentVariable("CA_DISCOURSE_PDF_URL") ?? "https://corporate.example/getmedia/414788f0-48bc-4ee2-8d6c-7cc8b6c1a6b9/CA-Transparency-in-Supply-Chain-Act-(12-15-14).pdf");
				File.WriteAllBytes(filePath, fileBytes);
				return filePath;
			}
			catch (Exception e)
			{
				await Application.Current.MainPage.DisplayAlert("Error", e.Message, "Ok");
			}
			return null;
		}

		/// <summary>
		/// Only reached through the menu card commands; a missing URL produces an alert, not a
		/// crash.
		/// </summary>
		private async void OnViewClicked(string url, string analyticsConstant)
		{
			if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet)
			{
				// On Android a URL containing ".pdf" is downloaded and opened with the device's
				// file handler; every other URL opens in the in-app web view.
				if (DeviceInfo.Platform == DevicePlatform.Android && url.Contains(".pdf"))
				{
					string filePath = await DownloadPdfFileAsync();
					if (filePath != null)
					{
						await Launcher.OpenAsync(new OpenFileRequest()
						{
							File = new ReadOnlyFile(filePath)
						});
					}
				}
				else if (!string.IsNullOrEmpty(url)) {
					PushModal(new WebViewPage(url)); }
				else
				{
					DisplayAlert(
						TranslateExtension.GetValue("Toast_WebViewError_Title"),
						TranslateExtension.GetValue("Toast_WebViewError_Message"),
						TranslateExtension.GetValue("Toast_WebViewError_Cancel"));
				}
			}
			else
			{
				DisplayAlert(TranslateExtension.GetValue("NoInternet_Title"), TranslateExtension.GetValue("NoInternet_Checkout"), TranslateExtension.GetValue("Ok"));
				DependencyService.Get<IAnalyticsManager>().SendEvent("feedback_clicked_no_internet");
				// Returning early keeps the "legal_item_clicked" event for successful-connection
				// taps only.
				return;
			}

			DependencyService.Get<IAnalyticsManager>().SendEvent("legal_item_clicked", new List<string>()
			{
				analyticsConstant
			});
		}
	}
}
