/*
 * Drives the quiz step where the user picks one or more color families. Each tap toggles a family
 * ID in the shared UserInfo.MyColorFamilies list, and the list also holds a -1 marker for the "not
 * sure yet" option. The right button is enabled only while that list is non-empty. Going forward
 * rebuilds MyColorSubFamilies from the current family picks, sends an analytics event, and opens
 * either the sub-family screen or the swipe screen. Which one depends on whether a family index
 * with sub-families is found.
 */
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class ChooseColorFamilyViewModel : VirtualConsult
    {
        public ObservableCollection<ColorFamilyCardViewModel> ColorFamilyList { get; set; }

        /// <summary>
        /// Marker stored in MyColorFamilies alongside real family IDs when the "not sure yet"
        /// option is chosen.
        /// </summary>
        private const int PROJECT_NOT_SELECTED = -1;
        bool _NotSureYetIsSelected;
        public bool NotSureYetIsSelected { get { return _NotSureYetIsSelected; } set { _NotSureYetIsSelected = value; OnPropertyChanged(nameof(NotSureYetIsSelected)); } }

        public ChooseColorFamilyViewModel()
        {
            Progress = 0.2;
            Title = TranslateExtension.GetValue("Pages_ColorQuiz_ChooseColorFamilyPage_Title");
            Subtitle = TranslateExtension.GetValue("Pages_ColorQuiz_ChooseColorFamilyPage_Subtitle");
            // Each card reads its own selection from MyColorFamilies; the second argument is not used.
            ColorFamilyList = new ObservableCollection<ColorFamilyCardViewModel>(Globals.DataStore.ColorGroupings.Families.Select(f => new ColorFamilyCardViewModel(f, false)));

            // Restores the "not sure yet" state when the screen is reopened with that marker
            // already saved.
            NotSureYetIsSelected = Globals.DataStore.UserInfo.MyColorFamilies.Contains(PROJECT_NOT_SELECTED);

            SetButtonEnabled();

            // Records that the quiz is now at this step.
            Globals.DataStore.UserInfo.CurrentQuizState = global::DRAREBEX.SYMETEC.MobileApp.Models.Classes.User.QuizState.ChooseColorFamilies;
        }

        public Command SelectionChanged
        {
            get
            {
                // A new command is built on each read; a null parameter stands for the "not sure
                // yet" option rather than a card.
                return new Command<ColorFamilyCardViewModel>(OnSelectionChanged);
            }
        }

        /// <summary>
        /// Toggles membership in MyColorFamilies and mirrors it on the card or on
        /// NotSureYetIsSelected. For example, with {3} saved, tapping card 3 removes it and leaves
        /// the list empty, which disables the right button.
        /// </summary>
        private void OnSelectionChanged(ColorFamilyCardViewModel selectedColorFamily)
        {
            if (selectedColorFamily != null)
            {
                if (Globals.DataStore.UserInfo.MyColorFamilies.Contains(selectedColorFamily.ColorFamily.ID))
                {
                    Globals.DataStore.UserInfo.MyColorFamilies.Remove(selectedColorFamily.ColorFamily.ID);
                    selectedColorFamily.IsSelected = false;
                }
                else
                {
                    Globals.DataStore.UserInfo.MyColorFamilies.Add(selectedColorFamily.ColorFamily.ID);
                    selectedColorFamily.IsSelected = true;
                }
            }
            else if (Globals.DataStore.UserInfo.MyColorFamilies.Contains(PROJECT_NOT_SELECTED))
            {
                Globals.DataStore.UserInfo.MyColorFamilies.Remove(PROJECT_NOT_SELECTED);
                NotSureYetIsSelected = false;
            }
            else
            {
                Globals.DataStore.UserInfo.MyColorFamilies.Add(PROJECT_NOT_SELECTED);
                NotSureYetIsSelected = true;
            }

            // Recomputed after every toggle because removing the last entry must disable the right
            // button.
            SetButtonEnabled();
        }

        public override ContentView LeftAction()
        {
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_back", new List<string> { "FromColorFamilies" });

            return new ColorPoc.Controls.VirtualConsult.YourDesignerView();
        }

        public override ContentView RightAction()
        {
            // Sub-families are rebuilt first, so the analytics event and the next screens see data
            // that matches the current family picks.
            SetUsersColorSubFamilies();

            // Analytics events
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_select_color_families", new List<string> { this.GetColorFamilyListAsString() });

            // Are there any Color Families that have Sub Families?
            var nextFamilyIndex = GetNextFamilyIndexWithSubs(0, Direction.Right);

            // If so, move to the Choose Sub Families screen...
            if (nextFamilyIndex >= 0)
            {
                return new ColorPoc.Controls.VirtualConsult.ChooseSubColorFamilyView(nextFamilyIndex);
            }

            // ...otherwise, move to the Swipe Color screen
            return new ColorPoc.Controls.VirtualConsult.SwipeColorsView();
        }

        /// <summary>
        /// Only selected families contribute. A family with exactly one sub-family gets it added
        /// outright. A multi-sub family keeps only the picks it had before. For example, with
        /// sub-families A and B and an old list holding B, only B is kept. Sub-families of
        /// deselected families are dropped.
        /// </summary>
        void SetUsersColorSubFamilies()
        {
            // Keep the existing sub families to check if this particular project was changed.
            var oldSubFamilies = Globals.DataStore.UserInfo.MyColorSubFamilies.ToList();

            // Before setting individual sub families, clear out any existing old data.
            Globals.DataStore.UserInfo.MyColorSubFamilies.Clear();

            foreach (var family in Globals.DataStore.ColorGroupings.Families)
            {
                if (Globals.DataStore.UserInfo.MyColorFamilies.Contains(family.ID))
                {
                    if (family.SubFamilies.Count == 1)
                    {
                        Globals.DataStore.UserInfo.MyColorSubFamilies.Add(family.SubFamilies.First().ID);
                    }
                    else
                    {
                        foreach (var subFamily in family.SubFamilies)
                        {
                            if (oldSubFamilies.Contains(subFamily.ID))
                            {
                                Globals.DataStore.UserInfo.MyColorSubFamilies.Add(subFamily.ID);
                            }
                        }
                    }
                }
            }
        }

        void SetButtonEnabled()
        {
            // The "not sure yet" marker alone counts as a selection here.
            IsRightButtonEnabled = Globals.DataStore.UserInfo.MyColorFamilies.Any();
            OnPropertyChanged(nameof(IsRightButtonEnabled));
        }

        /// <summary>
        /// Builds a comma-separated list of three-character prefixes in selection order. For
        /// example, a list of {-1, the ID of a family named "Blue"} gives "Not, Blu". Each family
        /// name must have at least three characters for Substring(0, 3).
        /// </summary>
        string GetColorFamilyListAsString()
        {
            // Set Family Color data.
            string familyColors = "";
            var familyIds = Globals.DataStore.UserInfo.MyColorFamilies;
            for (int i = 0; i < familyIds.Count; i++)
            {
                // The ID is copied to a local so the lambda below compares against this
                // iteration's value.
                var familyID = familyIds[i];
                // Capture the first 3 characters of the family name. If the ID indicates they're not sure yet, capture NotSureYet.
                var familyColor = familyID != PROJECT_NOT_SELECTED ? ColorFamilyList.Where(c => c.ColorFamily.ID == familyID).FirstOrDefault().ColorFamilyName : "NotSureYet";

                // Only appending the comma if not the last element. Separating just because of aesthetics.
                if (i == (familyIds.Count - 1))
                {
                    familyColors += $"{familyColor.Substring(0, 3)}";
                }
                else
                {
                    familyColors += $"{familyColor.Substring(0, 3)}, ";
                }
            }
            return familyColors;
        }
    }
}
