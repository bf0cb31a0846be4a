/*
 * Builds and runs the colour-swiping step of a quiz: it assembles a deck of colours from the
 * user's chosen subfamilies, records each like or dislike into the shared
 * Globals.DataStore.UserInfo, and decides which popup to show and whether the right button is
 * enabled. The constructor starts MakeInitialImages, which builds the deck with GetDrarebexColors
 * on a background thread. It renders the first few card images there, then publishes the deck on
 * the main thread. Each swipe then goes through OnSwipingCommand, which renders an image further
 * ahead, records the choice, and runs DetermineIfNeedToShowPopups and then SetButtonEnabled.
 * One-time popups are tracked with persisted Preferences flags, so they stay shown-once across
 * sessions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using MLToolkit.Forms.SwipeCardView.Core;
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using static DRAREBEX.SYMETEC.MobileApp.Models.Classes.User;
using ColorFamily = DRAREBEX.SYMETEC.MobileApp.Models.Classes.ColorFamily;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    /// <summary>
    /// Supplies the left and right navigation targets through the LeftAction and RightAction
    /// overrides, and updates the inherited Progress, title and button state.
    /// </summary>
    public class SwipeColorsViewModel : VirtualConsult
    {
        /// <summary>
        /// Bound to the card view; each swipe event is routed to OnSwipingCommand with the swiped
        /// card and its direction.
        /// </summary>
        public ICommand SwipedCommand { get; }

        #region Public Bindable Variables

        /// <summary>
        /// Counts swipes handled by this instance and is never reset here; once it equals the deck
        /// size, the deck is treated as finished.
        /// </summary>
        private int _ColorsSwiped;

        /// <summary>
        /// Tags the like and dislike analytics events. LikeDislikeFrom goes back to FromSwipe after
        /// every swipe, so a FromButton value set beforehand applies to one swipe only.
        /// </summary>
        public enum ActionedFrom
        {
            FromSwipe,
            FromButton
        }
        
        private ActionedFrom _LikeDislikeFrom;

        public ActionedFrom LikeDislikeFrom
        {
            get => _LikeDislikeFrom;
            set
            {
                _LikeDislikeFrom = value;
                OnPropertyChanged("LikeDislikeFrom");
            }
        }
        
        /// <summary>
        /// Stays false until the deck is published and is set false again when the end is reached;
        /// SetButtonEnabled reads it.
        /// </summary>
        private bool _HasSwipes;

        public bool HasSwipes
        {
            get => _HasSwipes;
            set
            {
                _HasSwipes = value;
                OnPropertyChanged("HasSwipes");
            }
        }

        /// <summary>
        /// Cleared at the start of each handled swipe.
        /// </summary>
        private bool _IsNotSwiping;

        public bool IsNotSwiping
        {
            get => _IsNotSwiping;
            set
            {
                _IsNotSwiping = value;
                OnPropertyChanged("IsNotSwiping");
            }
        }
        
        private bool _CanSwipeCard;

        public bool CanSwipeCard
        {
            get => _CanSwipeCard;
            set
            {
                _CanSwipeCard = value;
                OnPropertyChanged("CanSwipeCard");
            }
        }
        
        /// <summary>
        /// True from construction until the background deck build finishes and the deck is added on
        /// the main thread.
        /// </summary>
        private bool _Busy;

        public bool Busy
        {
            get => _Busy;
            set
            {
                _Busy = value;
                OnPropertyChanged("Busy");
            }
        }
        #endregion
        
        #region Public Properties        
        /// <summary>
        /// The card deck; it is filled once by MakeInitialImages, and each item's Index equals its
        /// position, which MakeImage relies on.
        /// </summary>
        public ObservableRangeCollection<SwipableColor> DRAREBEXColors { get; set; } = new ObservableRangeCollection<SwipableColor>();
        
        #endregion

        #region Consructor

        /// <summary>
        /// The deck is cleared before MakeInitialImages starts, because the background thread
        /// appends to it later.
        /// </summary>
        public SwipeColorsViewModel()
        {
            Busy = true;
            HasSwipes = false;
            IsNotSwiping = true;
            CanSwipeCard = true;
            
            // Starts at 0.6; each like adds 0.02 only while the value is below 0.8, so it stops
            // growing near 0.8 after about ten likes.
            Progress = .6;

            Title = "Pages_VirtualConsultant_SelectColor_Title".GetValue();
            Subtitle = string.Empty;
            // The right button starts disabled; SetButtonEnabled turns it on once enough likes
            // exist.
            SetAsTwoButtons("", "");
            IsRightButtonEnabled = false;
            
            SwipedCommand = new Command<SwipedCardEventArgs>(async args => await OnSwipingCommand(args));
            DRAREBEXColors.Clear();
            Globals.DataStore.UserInfo.CurrentQuizState = QuizState.Colors;
            MakeInitialImages();
            
            // The swipe example shows only on the first visit ever, because the flag is persisted
            // right after it is shown.
            if (!Preferences.Get("HasShownSwipeExample", false))
            {
                ShowSwipeExample = true;
                Preferences.Set("HasShownSwipeExample", true);
            }

            LikeDislikeFrom = ActionedFrom.FromSwipe;
        }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Handles one swiped card: it queues the next image, records the choice, updates progress
        /// and analytics, then re-checks popups and the button state.
        /// </summary>
        private async Task OnSwipingCommand(SwipedCardEventArgs eventArgs)
        {
            IsNotSwiping = false;
            CanSwipeCard = false;
            
            var swipableColor = (SwipableColor) eventArgs.Item;
            var cardIndex = swipableColor.Index;
            // The initial load renders indexes 0–3, so swiping card n renders card n+4 and keeps
            // four rendered cards ahead; swiping card 0 renders card 4. MakeImage only starts a
            // thread, so this await does not wait for the rendering.
            await Task.Run(() => MakeImage(cardIndex + 4));
            
            switch (eventArgs.Direction)
            {
                // Right means a like and left means a dislike; any other direction records nothing
                // but still counts toward _ColorsSwiped below.
                case SwipeCardDirection.Right:
                    swipableColor.WasLiked = true;
                    Globals.DataStore.UserInfo.LikedColors.Add(swipableColor.ColorID);
                    if (Progress < .8)
                    {
                        Progress += .02;
                        OnPropertyChanged("Progress");
                    }

                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_like_color", new List<string> {swipableColor.ColorNumber, LikeDislikeFrom.ToString()});
                    break;
                case SwipeCardDirection.Left:
                    Globals.DataStore.UserInfo.DislikedColors.Add(swipableColor.ColorID);
                    swipableColor.WasLiked = false;
                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_dislike_color", new List<string> {swipableColor.ColorNumber, LikeDislikeFrom.ToString()});
                    break;
            }
            
            // The counter must be incremented before DetermineIfNeedToShowPopups, which compares
            // it with the deck size.
            _ColorsSwiped++;
            DetermineIfNeedToShowPopups();
            SetButtonEnabled();
            LikeDislikeFrom = ActionedFrom.FromSwipe;
        }

        /// <summary>
        /// The checks run in priority order and stop at the first popup. If the deck is empty when
        /// first published, 0 equals 0, so the end branch fires right away.
        /// </summary>
        private void DetermineIfNeedToShowPopups()
        {
            // The end is reached when every card has been swiped or 50 dislikes exist. Fewer than
            // 5 likes at that point offers a restart; otherwise the finish popup is shown.
            if (_ColorsSwiped == DRAREBEXColors.Count || Globals.DataStore.UserInfo.DislikedColors.Count() >= 50)
            {   //Reached the End!
                HasSwipes = false;
                
                if (Globals.DataStore.UserInfo.LikedColors.Count() < 5) 
                    ShowPopupRestart();
                else 
                    ShowPopupReachedEnd();
                return;
            }
            
            // With 25 or more likes, the finish popup appears on every later call, since no flag
            // suppresses it.
            if (Globals.DataStore.UserInfo.LikedColors.Count >= 25)
            {   //Reached the end!
                ShowPopupReachedEnd();
                return;
            }

            // The 15-like milestone is checked before the 5-like one, so a user with 15 likes and
            // neither flag set sees only this popup on that call.
            if (Globals.DataStore.UserInfo.LikedColors.Count >= 15 && !Preferences.Get("HasShownSecondSwipeModal", false))
            {   //Reaced good milestone
                ShowPopupMoveOnOrContinue();
                Preferences.Set("HasShownSecondSwipeModal", true);
                return;
            }
            
            if (Globals.DataStore.UserInfo.LikedColors.Count >= 5 && !Preferences.Get("HasShownFirstSwipeModal", false))
            {   //Reaced good milestone
                ShowPopupMoveOnOrContinue();
                Preferences.Set("HasShownFirstSwipeModal", true);
            }
        }

        /// <summary>
        /// The popup's single action logs the counts, clears the quiz data through
        /// ResetVirtualConsultData, and then goes back with DislikedAllColors set. Callers do not
        /// await this async void method.
        /// </summary>
        private async void ShowPopupRestart()
        {
            await PopupNavigation.Instance.PushAsync(new ImageModal(
                "Controls_VirtualConsultant_SorryAbout_That".GetValue(),
                "Controls_VirtualConsultant_RestartQuiz".GetValue(),
                LocalizedImageSourceExtension.GetImage("InstructionNextStepOops.png"),
                "Controls_VirtualConsultant_YourDesigner_RestartQuizButton".GetValue(),
                delegate
                {
                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_reached_end_colors",
                            new List<string> {"NumDisliked:" + Globals.DataStore.UserInfo.DislikedColors.Count(),
                                "NumLiked:" + Globals.DataStore.UserInfo.LikedColors.Count()});
                    ResetVirtualConsultData();
                    OnLeftButtonClick(new VirtualConsultLeftButtonClickEvent{DislikedAllColors = true});
                }));
        }
        
        /// <summary>
        /// The single action logs the counts and then moves forward through OnRightButtonClick.
        /// </summary>
        private async void ShowPopupReachedEnd()
        {
            await PopupNavigation.Instance.PushAsync(new ImageModal(
                "Toast_SwipeFinished_Title".GetValue(),
                "Toast_SwipeFinished_Message".GetValue(),
                LocalizedImageSourceExtension.GetImage("InstructionNextStepSuccess.png"),
                "Toast_Swipe_Continue".GetValue(),
                delegate
                {
                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_reached_end_colors",
                            new List<string> {"NumDisliked:" + Globals.DataStore.UserInfo.DislikedColors.Count(),
                                "NumLiked:" + Globals.DataStore.UserInfo.LikedColors.Count()});
                    
                    OnRightButtonClick();
                }));
        }
        
        /// <summary>
        /// The continue action logs and moves forward; the cancel action only logs, leaving the
        /// user on the deck to keep swiping.
        /// </summary>
        private async void ShowPopupMoveOnOrContinue()
        {
            await PopupNavigation.Instance.PushAsync(new ImageModal(
                "Toast_Swipe_Title".GetValue(),
                "Toast_Swipe_Message".GetValue(),
                LocalizedImageSourceExtension.GetImage("InstructionNextStepSuccess.png"),
                "Toast_Swipe_Continue".GetValue(),
                delegate
                {
                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_move_on",
                            new List<string> {"NumDisliked:" + Globals.DataStore.UserInfo.DislikedColors.Count(),
                                "NumLiked:" + Globals.DataStore.UserInfo.LikedColors.Count()});
                    OnRightButtonClick();
                }, 
                "Toast_Swipe_Cancel".GetValue(),
                delegate
                {
                    DependencyService.Get<IAnalyticsManager>()
                        .SendEvent("quiz_keep_swiping",
                            new List<string> {"NumDisliked:" + Globals.DataStore.UserInfo.DislikedColors.Count(),
                                "NumLiked:" + Globals.DataStore.UserInfo.LikedColors.Count()});
                }));
        }

        /// <summary>
        /// Builds the deck and renders the first four images off the UI thread (fewer if the deck
        /// is smaller). Collection and bindable updates are marshalled back to the main thread, and
        /// HasSwipes is set before the popup and button checks that read it.
        /// </summary>
        public void MakeInitialImages()
        {
            new System.Threading.Thread(delegate ()
            {            
                var colors = GetDrarebexColors();
                for (int i = 0; i <= 3; i++)
                {
                    if (i < colors.Count)
                    {
                        ColorTools.MakeImage(colors[i]);
                    }
                }
                Device.BeginInvokeOnMainThread(async () =>
                {
                    Busy = false;
                    DRAREBEXColors.AddRange(colors);
                    HasSwipes = DRAREBEXColors.Count > 0;
                    DetermineIfNeedToShowPopups();
                    SetButtonEnabled();
                });
            }).Start();
        }
        
        /// <summary>
        /// An index past the end of the deck does nothing; otherwise a new thread renders that
        /// card's image.
        /// </summary>
        public void MakeImage(int index)
        {
            if (index < DRAREBEXColors.Count)
            {
                new System.Threading.Thread(delegate ()
                {              
                    ColorTools.MakeImage(DRAREBEXColors[index]);
                }).Start();
            }
        }
        
        #endregion

        #region Private Method(s)

        /// <summary>
        /// Orders families and then subfamilies by DisplayOrder and keeps only the subfamilies the
        /// user selected. It interleaves their colours, drops unknown, repeated, liked, disliked
        /// and near-duplicate colours, then numbers the rest in order.
        /// </summary>
        private List<SwipableColor> GetDrarebexColors()
        {
            var returnValue = new List<SwipableColor>();
            var index = 0;
            
            var subFamilies = new List<ColorFamilyLite>();
            var colorFamilies = Globals.DataStore.ColorGroupings.Families.OrderBy(x => x.DisplayOrder)
                .ToList()
                .OrderBy(y => y.DisplayOrder).ToList();
            // If no subfamily is selected, max stays int.MinValue, the build loop never runs, and
            // an empty list is returned.
            int max = int.MinValue;

            foreach (var colorFamily in colorFamilies)
            {
                var existSubFamilies = colorFamily.SubFamilies.OrderBy(x => x.DisplayOrder);

                foreach (var subFamily in existSubFamilies)
                {
                    if (Globals.DataStore.UserInfo.MyColorSubFamilies.Contains(subFamily.ID))
                        subFamilies.Add(subFamily);
                }
            }

            foreach (ColorFamilyLite subFamily in subFamilies)
            {
                if (subFamily.Colors.Count > max)
                    max = subFamily.Colors.Count;
            }

            var colorID = int.MinValue;
            Color color = null;
            var tmpDrarebexColors = new Dictionary<int, Color>();

            //build full list
            for (var i = 0; i < max; i++)
            {
                // Round-robin across subfamilies, taking position i of each subfamily in turn.
                // With A = [a1, a2] and B = [b1], the order visited is a1, b1, a2.
                foreach (var subFamily in subFamilies)
                {
                    if (i <= subFamily.Colors.Count - 1)
                    {
                        colorID = subFamily.Colors[i];
                        // Linear search of AllColors. An ID with no matching colour gives null and
                        // is skipped by the check below.
                        color = Globals.DataStore.AllColors.Where(color => color.ColorID == colorID).FirstOrDefault();

                        if (color != null && tmpDrarebexColors.ContainsKey(color.ColorID) == false 
                                          && Globals.DataStore.UserInfo.LikedColors.Contains(color.ColorID) == false 
                                          && Globals.DataStore.UserInfo.DislikedColors.Contains(color.ColorID) == false)
                            tmpDrarebexColors.Add(color.ColorID, color);
                    }
                }
            }
            
            //build list of duplicates
            var duplicationList = new List<int>();
            DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes.ColorDifference colorDelta = null;
            // For each colour not yet marked, every other unmarked colour within a CIE2000 ΔE of
            // 1.05 (weights 1, 1, 1) is marked. Of a near-identical pair, the one met first
            // survives: if X precedes Y with ΔE 0.8, Y is marked, and Y is then skipped as an
            // outer colour.
            foreach (var color1 in tmpDrarebexColors.Values)
            {
                if (duplicationList.Contains(color1.ColorID)) continue;

                foreach (var color2 in tmpDrarebexColors.Values)
                {
                    if(color1.ColorID == color2.ColorID) continue;
                    if(duplicationList.Contains(color2.ColorID)) continue;

                    colorDelta = DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers.ColorMathHelpers.CalculateCIE2000Deltas(color1.LAB, color2.LAB, 1d, 1d, 1d);
                    if (colorDelta.DeltaE <= 1.05)
                        duplicationList.Add(color2.ColorID);
                }
            }
            
            //build final dictionary of swipablecolors
            Dictionary<int, SwipableColor> drarebexColors = new Dictionary<int, SwipableColor>();
            // Builds the final deck from the surviving colours, skipping every marked duplicate.
            foreach (var uniqueColor in tmpDrarebexColors.Values)
            {
                if (duplicationList.Contains(uniqueColor.ColorID)) continue;

                drarebexColors.Add(uniqueColor.ColorID, new SwipableColor(uniqueColor));
            }

            //set the index
            if (drarebexColors.Count > 0)
            {
                // Numbers the cards 0 to n−1 over the same Values sequence that is returned, so
                // each Index equals the card's list position.
                foreach (SwipableColor value in drarebexColors.Values)
                {
                    value.Index = index;
                    index++;
                }
            }

            return drarebexColors.Values.ToList();
        }

        private void SetButtonEnabled()
        {
            // && binds tighter than ||, so the button is enabled when the deck is exhausted with
            // at least one like, or whenever there are 5 or more likes. Three likes with cards
            // left stay disabled; the same three likes after the end enable it.
            if (!HasSwipes && Globals.DataStore.UserInfo.LikedColors.Count >= 1 || Globals.DataStore.UserInfo.LikedColors.Count() >= 5)
            {
                IsRightButtonEnabled = true;
                OnPropertyChanged("IsRightButtonEnabled");
            }
            else
            {
                IsRightButtonEnabled = false;
                OnPropertyChanged("IsRightButtonEnabled");
            }
        }

        #endregion
        
        #region Base Control Methods

        /// <summary>
        /// Goes back to the subfamily chooser for a family found by searching leftward from the
        /// last chosen family, when that search returns a non-negative index. Otherwise it goes
        /// back to the family chooser.
        /// </summary>
        public override ContentView LeftAction()
        {
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_back", new List<string> { "FromSwiping" });
            
            if (Globals.DataStore.UserInfo.MyColorFamilies.Any())
            {
                var indexFamily = GetNextFamilyIndexWithSubs(Globals.DataStore.UserInfo.MyColorFamilies.Count() - 1,
                    Direction.Left);

                if (indexFamily >= 0) return new ChooseSubColorFamilyView(indexFamily);
            }
            
            return new ChooseColorFamilyView();
        }

        public override ContentView RightAction()
        {
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_move_on",
                new List<string> {"NumDisliked:" + Globals.DataStore.UserInfo.DislikedColors.Count(),
                    "NumLiked:" + Globals.DataStore.UserInfo.LikedColors.Count()});

            // Five or more likes lead to picking two colours. Fewer likes can reach this point
            // only after the deck ends with at least one like, and they lead to the palette view.
            if (Globals.DataStore.UserInfo.LikedColors.Count >= 5)
                return new Pick2ColorsView();
            
            return new YourPaletteView();
        }
        
        #endregion
    }
}
