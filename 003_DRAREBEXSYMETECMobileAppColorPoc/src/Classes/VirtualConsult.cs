/*
 * Abstract base view model for the steps of a virtual consultation flow. It holds bindable state:
 * progress, title, subtitle and a bottom button bar. The bar is either a single full-width right
 * button or a left and right pair, chosen by SetAsOneButton or SetAsTwoButtons. Subclasses provide
 * views through LeftAction and RightAction and raise the click events through the protected On...
 * methods. Helpers wipe stored consultation answers and search the user's chosen color families
 * for ones with several subfamilies.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using SkiaSharp;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Telerik.XamarinForms.DataVisualization;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
	public abstract class VirtualConsult : ViewModelBase
	{
		/// <summary>
		/// By default the bar shows two buttons with the localized Back and Next titles, the right
		/// one enabled, and progress 0 shown.
		/// </summary>
		public VirtualConsult()
		{
			Progress = 0;
			IsProgressVisible = true;
			Title = string.Empty;
			Subtitle = string.Empty;
			SetAsTwoButtons();
			IsRightButtonEnabled = true;
			ShowSwipeExample = false;
			ShowPick2Example = false;
		}

		#region Action Methods

		public abstract ContentView LeftAction();
		public abstract ContentView RightAction();
		protected void SetAsOneButton(string rightTitle = "")
		{
			LeftButtonTitle = string.Empty;
			// An empty title falls back to the localized Next text. Null is not equal to
			// string.Empty, so passing null sets a null title.
			RightButtonTitle = rightTitle != string.Empty ? rightTitle : "Pages_VirtualConsultant_Next".GetValue();
			IsLeftButtonVisible = false;
			IsRightButtonVisible = true;
			// With the left button hidden, starting at column 0 and spanning 2 columns makes the
			// right button fill the bar.
			RightButtonCol = 0;
			RightButtonColSpan = 2;
			PaddingForButtons = 0;
			// Tablets get 20 units of button padding and other devices get 0.
			if(Device.Idiom == TargetIdiom.Tablet)
            {
				PaddingForButtons = 20;
            }
		}
		protected void SetAsTwoButtons(string leftTitle = "",string rightTitle = "")
		{
			LeftButtonTitle = leftTitle != string.Empty ? leftTitle : "Pages_VirtualConsultant_Back".GetValue();
			RightButtonTitle = rightTitle != string.Empty ? rightTitle : "Pages_VirtualConsultant_Next".GetValue();
			IsLeftButtonVisible = true;
			IsRightButtonVisible = true;
			// The pair layout puts the right button alone in the second column.
			RightButtonCol = 1;
			RightButtonColSpan = 1;
			PaddingForButtons = 0;
			if (Device.Idiom == TargetIdiom.Tablet)
			{
				PaddingForButtons = 20;
			}
		}
		/// <summary>
		/// Clears both swipe-modal preference flags, the user's families, subfamilies and liked and
		/// disliked colors. It also returns the quiz state to Unknown and deletes the SwipeImages
		/// directory.
		/// </summary>
		public void ResetVirtualConsultData()
        {
			Preferences.Set("HasShownFirstSwipeModal", false);
			Preferences.Set("HasShownSecondSwipeModal", false);
			Globals.DataStore.UserInfo.MyColorFamilies.Clear();
			Globals.DataStore.UserInfo.MyColorSubFamilies.Clear();
			Globals.DataStore.UserInfo.LikedColors.Clear();
			Globals.DataStore.UserInfo.DislikedColors.Clear();
			Globals.DataStore.UserInfo.CurrentQuizState = User.QuizState.Unknown;
			ColorTools.DeleteDirectory("SwipeImages");
        }

        /// <summary>
        /// Scans from currentIndex inclusive, downward for Left and upward otherwise, and returns
        /// the first index whose family has more than one subfamily, or -1 if none does. Family IDs
        /// missing from the groupings are skipped. For Left, currentIndex must be below the list
        /// count or the indexer throws. For families [A:1 sub, B:3, C:1], Left from 2 returns 1 and
        /// Right from 2 returns -1.
        /// </summary>
        protected int GetNextFamilyIndexWithSubs(int currentIndex, Direction direction)
        {
            if (direction == Direction.Left)
            {
                for (int i = currentIndex; i >= 0; i--)
                {
                    var f = Globals.DataStore.ColorGroupings.Families.FirstOrDefault(c => c.ID == Globals.DataStore.UserInfo.MyColorFamilies[i]);
                    if (f != null && f.SubFamilies.Count > 1)
                    {
                        return i;
                    }
                }
            }
            else
            {
                for (int i = currentIndex; i < Globals.DataStore.UserInfo.MyColorFamilies.Count(); i++)
                {
                    var f = Globals.DataStore.ColorGroupings.Families.FirstOrDefault(c => c.ID == Globals.DataStore.UserInfo.MyColorFamilies[i]);
                    if (f != null && f.SubFamilies.Count > 1)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }


        #endregion

        #region Progress Metrics

        /// <summary>
        /// This plain auto-property raises no change notification when set.
        /// </summary>
        public double Progress { get; set; }
        bool _IsProgressVisible { get; set; }
        public bool IsProgressVisible
        {
            get { return _IsProgressVisible; }
            set
            {
                // TranslationY is also raised because its value is derived from this flag.
                _IsProgressVisible = value;
                OnPropertyChanged(nameof(IsProgressVisible));
                // This is a bit of an abusive cheat but this is here to ensure both properties are bound at the same time
                OnPropertyChanged(nameof(TranslationY)); 
            }
        }

        /// <summary>
        /// Returns 5 while the progress bar is visible and 0 when it is hidden.
        /// </summary>
        public int TranslationY
        {
            get
            {
                if (!IsProgressVisible)
                    return 0;
                else
                    return 5;
            }
        }

        string _Title { get; set; }
        public string Title
        { 
            get { return _Title; }
            set
            {
                _Title = value;
                OnPropertyChanged(nameof(Title));
                // IsTitleVisible depends only on Title.
                OnPropertyChanged(nameof(IsTitleVisible));
            }
        }

        string _Subtitle { get; set; }
        public string Subtitle
        {
            get { return _Subtitle; }
            set
            {
                _Subtitle = value;
                OnPropertyChanged(nameof(Subtitle));
                OnPropertyChanged(nameof(IsTitleVisible));
            }
        }
        /// <summary>
        /// True for any non-null, non-empty title, including one made only of spaces.
        /// </summary>
        public bool IsTitleVisible { get { return ((Title != null) && (Title != "")); } }
        #endregion

        #region Button Status

        /// <summary>
        /// Set by SetAsOneButton and SetAsTwoButtons. These auto-properties raise no change
        /// notifications of their own.
        /// </summary>
        public string LeftButtonTitle { get; set; }
        public string RightButtonTitle { get; set; }

        public bool IsLeftButtonVisible { get; set; }
        public int PaddingForButtons { get; set; }
        public bool IsRightButtonVisible { get; set; }
        public bool IsRightButtonEnabled { get; set; }

        public int RightButtonCol { get; set; }
        public int RightButtonColSpan { get; set; }

        #endregion

        #region Event Handlers

        public event EventHandler<VirtualConsultLeftButtonClickEvent> LeftButtonClick;
        protected virtual void OnLeftButtonClick(VirtualConsultLeftButtonClickEvent e)
        {
            // With no subscribers the null-conditional call does nothing.
            LeftButtonClick?.Invoke(this, e);
        }

        public event EventHandler RightButtonClick;
        protected virtual void OnRightButtonClick(EventArgs e = null)
        {
            // The handler is read into a local before the null check and invoke. Because e
            // defaults to null, handlers can receive null event args.
            EventHandler handler = RightButtonClick;
            handler?.Invoke(this, e);
        }
        #endregion

        /// <summary>
        /// Both flags start false in the constructor.
        /// </summary>
        public bool ShowSwipeExample { get; set; }
        public bool ShowPick2Example { get; set; }
    }
}
