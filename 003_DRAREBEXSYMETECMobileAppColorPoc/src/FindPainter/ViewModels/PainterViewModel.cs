/*
 * Wraps one painter search result for display and contact actions. The phone number is shown
 * through a formatter that accepts only ten digits, and the three commands open the dialer, an SMS
 * draft or a WhatsApp link with the raw number. Each successful contact sends an analytics event
 * with the row's position, location and searched postal code; failures send an error event instead
 * of throwing.
 */
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.ViewModels
{
    public class PainterViewModel : ObservableObject
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Read-only and recomputed on every read; PhoneNumber raises its change notice so bindings
        /// refresh.
        /// </summary>
        public string FormattedPhoneNumber => FormatPhoneNumber();
        private string _PhoneNumber;
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                _PhoneNumber = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(FormattedPhoneNumber));
            }
        }

        private string _location;
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged();
            }
        } 

        private bool _isCertified;
        public bool IsCertified
        {
            get { return _isCertified; }
            set
            {
                _isCertified = value;
                OnPropertyChanged();
            }
        }
        
        public int ResultNumber { get; set; }
        public int TotalResults { get; set; }
        public string PostalCodeSearched { get; set; } = string.Empty;

        /// <summary>
        /// Rank and count for analytics. Example: the second of five results gives "2/5".
        /// </summary>
        private string ResultString => $"{ResultNumber}/{TotalResults}";

        /// <summary>
        /// A new Command is created on every read of these properties.
        /// </summary>
        public Command CallCommand => new Command(Call);
        public Command MessageSmsCommand => new Command(MessageSms);
        public Command MessageWatsAppCommand => new Command(MessageWatsApp);

        /// <summary>
        /// Unlike the other two contact actions, this one reports distinct error kinds: a null or
        /// invalid number, no calling support, or any other exception.
        /// </summary>
        private void Call()
        {
            try
            {
                PhoneDialer.Open(GetPhoneNumberWithCode());
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact", new List<string> { "PhoneCall" , ResultString, Location, PostalCodeSearched});
            }
            catch (ArgumentNullException)
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact_error", new List<string>{ "PhoneCall", "NullOrInvalidNumber" });
            }
            catch (FeatureNotSupportedException)
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact_error", new List<string> { "PhoneCall", "PhoneCallingNotSupported" });
            }
            catch (Exception)
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact_error", new List<string> { "PhoneCall" ,"OtherException" });
            }
        }

        /// <summary>
        /// async void, so the try/catch is the only place its failures are seen.
        /// </summary>
        private async void MessageSms()
        {
            try
            {

                var message = new SmsMessage(TranslateExtension.GetValue("FindPainter_MessageText"), GetPhoneNumberWithCode());
                await Sms.ComposeAsync(message);

                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact", new List<string> { "TextMessage", ResultString, Location, PostalCodeSearched });
            }
            catch (Exception)
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact_error", new List<string> { "TextMessage" });
            }
        }

        private async void MessageWatsApp()
        {
            try
            {
                // The message text is URL-encoded for the query string; the number goes into the
                // path as stored, with no cleanup.
                var url = $"https://wa.me/{GetPhoneNumberWithCode()}?text={HttpUtility.UrlEncode(TranslateExtension.GetValue("FindPainter_MessageText"))}";
                await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);

                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact", new List<string> { "WhatsApp", ResultString, Location, PostalCodeSearched });
            }
            catch (Exception)
            {
                DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_contact_error", new List<string> { "WhatsApp" });
            }
        }

        /// <summary>
        /// Returns null for a null number, and an empty string if any character is not a digit or
        /// the digit count is not ten. Example: "5512345678" gives "(55) 1234 5678", with ") "
        /// before the third digit and a space before the seventh.
        /// </summary>
        private string FormatPhoneNumber()
        {
            if (PhoneNumber == null)
                return null;

            var sb = new StringBuilder();
            sb.Append('(');
            int i = 0;
            foreach (char c in PhoneNumber)
            {
                if (char.IsDigit(c))
                {
                    if (i == 2)
                        sb.Append(") ");
                    else if (i == 6)
                        sb.Append(' ');

                    sb.Append(c);
                }
                else
                    return string.Empty;
                i++;
            }

            if (i == 10)
                return sb.ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns the stored number unchanged; any country code must already be part of
        /// PhoneNumber.
        /// </summary>
        private string GetPhoneNumberWithCode()
        {
            return PhoneNumber;
        }
    }
}
