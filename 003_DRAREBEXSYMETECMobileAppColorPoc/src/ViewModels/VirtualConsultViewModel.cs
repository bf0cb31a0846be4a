/*
 * Hosts the quiz screens of the virtual consult, holding the current ContentView and the
 * VirtualConsult view model taken from its BindingContext. A left or right press can come from the
 * bound commands or from events raised inside the current view model. Either way it asks that view
 * model for the next view through LeftAction or RightAction and swaps ContentView and
 * VirtualConsult. It then moves the event subscriptions to the new view model and raises change
 * notifications so the page re-renders. After a right action it may also push one instruction
 * popup.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using static DRAREBEX.SYMETEC.MobileApp.Models.Classes.User;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class VirtualConsultViewModel : ViewModelBase
    {
        public VirtualConsultViewModel()
        {
            // Reopens the palette when the stored quiz state says it was last shown; any other
            // state starts at the designer screen.
            if (Globals.DataStore.UserInfo.CurrentQuizState == QuizState.ShowingYourPalette)
            {
                ContentView = new YourPaletteView();
            }
            else
            {
                ContentView = new YourDesignerView();
            }
            // The cast throws if the chosen view's BindingContext is not a VirtualConsult.
            VirtualConsult = (VirtualConsult) ContentView.BindingContext;

            // these are events from within the viewmodels that generate prior to the wiring up of the Command.
            // because they can generate at a time prior to Command wiring we wire them up here.
            VirtualConsult.LeftButtonClick += OnLeft;
            VirtualConsult.RightButtonClick += OnRight;

            LeftButtonCommand = new Command<VirtualConsultLeftButtonClickEvent>(OnLeftButtonClick);
            RightButtonCommand = new Command(OnRightButtonClick);
        }

        public VirtualConsult VirtualConsult { get; set; }

        public ContentView ContentView { get; set; }

        public ContentView SwipeExampleOverlayView { get; set; }

        public ICommand LeftButtonCommand { get; }
        private void OnLeftButtonClick(VirtualConsultLeftButtonClickEvent e)
        {
            // A null event argument falls through to the else branch and is handled as a normal
            // left action.
            if (e?.DislikedAllColors == true)
            {
                ContentView = VirtualConsult.LeftAction();
                VirtualConsult = (VirtualConsult) ContentView.BindingContext;


                // If the first left action does not land on the color family chooser, the new view
                // model's left action runs once more. Its result is kept whatever view it returns.
                if (ContentView.GetType() != typeof(ChooseColorFamilyView))
                {
                    ContentView = VirtualConsult.LeftAction();
                    VirtualConsult = (VirtualConsult)ContentView.BindingContext;
                }


                OnPropertyChanged(nameof(ContentView));


                // Removing before adding leaves one subscription per handler on the new instance,
                // even if it was already subscribed.
                VirtualConsult.LeftButtonClick -= OnLeft;
                VirtualConsult.RightButtonClick -= OnRight;

                VirtualConsult.LeftButtonClick += OnLeft;
                VirtualConsult.RightButtonClick += OnRight;

                OnPropertyChanged(nameof(VirtualConsult));
            }
            else
            {
                ContentView = VirtualConsult.LeftAction();
                OnPropertyChanged(nameof(ContentView));

                // Detaches from the outgoing view model before replacing it, so it can no longer
                // drive this screen.
                VirtualConsult.LeftButtonClick -= OnLeft;
                VirtualConsult.RightButtonClick -= OnRight;
                VirtualConsult = (VirtualConsult) ContentView.BindingContext;

                VirtualConsult.LeftButtonClick += OnLeft;
                VirtualConsult.RightButtonClick += OnRight;

                OnPropertyChanged("VirtualConsult");
            }
        }

        public ICommand RightButtonCommand { get; }
        private void OnRightButtonClick()
        {
            var results = VirtualConsult.RightAction();

            // A null result keeps the current view, which is what YourPaletteViewModel.RightAction
            // returns after switching to the My Colors tab.
            if (results != null)
            {
                ContentView = results;
                OnPropertyChanged(nameof(ContentView));

                VirtualConsult.LeftButtonClick -= OnLeft;
                VirtualConsult.RightButtonClick -= OnRight;
                VirtualConsult = (VirtualConsult) ContentView.BindingContext;

                VirtualConsult.LeftButtonClick += OnLeft;
                VirtualConsult.RightButtonClick += OnRight;

                OnPropertyChanged("VirtualConsult");

                // The swipe example wins when both flags are set, so at most one instruction popup
                // is pushed per press.
                if (VirtualConsult.ShowSwipeExample)
                {
                    PopupNavigation.Instance.PushAsync(
                        new ImageModal(
                            TranslateExtension.GetValue("SwipeExample_Title"),
                            TranslateExtension.GetValue("SwipeExample_Instructions"),
                            "InstructionSwipe.png".GetImage(),
                            TranslateExtension.GetValue("SwipeExample_Button"),
                            (sender, e) =>
                            {
                                // Closes the popup first, then logs which instruction was
                                // acknowledged.
                                OnOverlayClick();

                                DependencyService.Get<IAnalyticsManager>()
                                    .SendEvent("quiz_instruction_got_it", new List<string> { "FromSwiping" });
                            }
                        )
                    );
                }
                else if (VirtualConsult.ShowPick2Example)
                {
                    PopupNavigation.Instance.PushAsync(
                        new ImageModal(TranslateExtension.GetValue("Pick2Example_Title"),
                            TranslateExtension.GetValue("Pick2Example_Instructions"),
                            "InstructionPick2.png".GetImage(),
                            TranslateExtension.GetValue("Pick2Example_Button"),
                            (sender, e) =>
                            {
                                OnOverlayClick();
                                DependencyService.Get<IAnalyticsManager>()
                                    .SendEvent("quiz_instruction_got_it", new List<string> { "FromPick2" });
                            }
                        )
                    );
                }
            }
        }

        private void OnOverlayClick()
        {
            PopupNavigation.Instance.PopAsync();
        }

        private void OnRightClick(object sender, System.EventArgs e)
        {
            OnRightButtonClick();
        }

        /// <summary>
        /// The event handlers forward to the same methods as the commands, so both paths behave the
        /// same way.
        /// </summary>
        private void OnLeft(object sender, VirtualConsultLeftButtonClickEvent e)
        {
            OnLeftButtonClick(e);
        }

        private void OnRight(object sender, System.EventArgs e)
        {
            OnRightButtonClick();
        }

    }
}
