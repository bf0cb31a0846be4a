using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    /// <summary>
    /// View model for one sub-family screen; one instance is created per family that has several
    /// sub-families, addressed by its position in MyColorFamilies.
    /// </summary>
    public class ChooseSubColorFamilyViewModel : VirtualConsult
    {
        public ObservableCollection<ColorFamilyLite> SubColorFamilies { get; set; }

        int _CurrentColorFamilyIndex { get; set; }
        ColorFamily _ColorFamily { get; set; }

        public ChooseSubColorFamilyViewModel(int currentColorFamilyIndex)
        {
            Progress = 0.4;

            // The index is a position in MyColorFamilies, not a family ID, so it must be in range
            // for that list.
            int colorFamilyId = Globals.DataStore.UserInfo.MyColorFamilies[currentColorFamilyIndex];
            // The result is dereferenced right after, so the ID must exist in Families; the -1
            // sentinel must never be passed here.
            _ColorFamily = Globals.DataStore.ColorGroupings.Families.FirstOrDefault(c => c.ID == colorFamilyId);

            Title = string.Format(TranslateExtension.GetValue("Pages_ColorQuiz_ChooseSubColorFamilyPage_Title"), _ColorFamily.Name);
            Subtitle = string.Format(TranslateExtension.GetValue("Pages_ColorQuiz_ChooseSubColorFamilyPage_Subtitle"), _ColorFamily.Name);

            SetupColorCollection(_ColorFamily);
            SetButtonEnabled();
            _CurrentColorFamilyIndex = currentColorFamilyIndex;

            // Subscribes to the shared user info so the Next button follows selections; both
            // navigation actions unsubscribe, otherwise old screens would keep reacting after
            // being left.
            Globals.DataStore.UserInfo.MyColorSubFamiliesChanged += MyColorSubFamiliesChanged;
        }

        void SetupColorCollection(ColorFamily colorFamily)
        {
            SubColorFamilies = new ObservableCollection<ColorFamilyLite>(colorFamily.SubFamilies);
        }

        public override ContentView LeftAction()
        {
            Globals.DataStore.UserInfo.MyColorSubFamiliesChanged -= MyColorSubFamiliesChanged;

            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_back", new System.Collections.Generic.List<string> { "FromSubFamilies" });

            // Searches backwards from the family before this one; a negative result means none
            // earlier has sub-families, so the flow returns to the family step.
            var nextFamilyIndex = GetNextFamilyIndexWithSubs(_CurrentColorFamilyIndex - 1, Direction.Left);

            // If so, move to the Choose Sub Families screen...
            if (nextFamilyIndex >= 0)
            {
                return new ChooseSubColorFamilyView(nextFamilyIndex);
            }

            // ...looks like there are no families with sub families, load up previous screen.
            return new ChooseColorFamilyView();
        }

        public override ContentView RightAction()
        {
            // Remove the event handler before continuing!
            Globals.DataStore.UserInfo.MyColorSubFamiliesChanged -= MyColorSubFamiliesChanged;

            // Analytics Tracking
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_select_color_subfamilies", new System.Collections.Generic.List<string> { _ColorFamily.Name, GetColorSubFamiliesAsString() });

            // Searches forwards from the family after this one; a negative result ends the
            // sub-family screens.
            var nextFamilyIndex = GetNextFamilyIndexWithSubs(_CurrentColorFamilyIndex + 1, Direction.Right);

            // If so, move to the Choose Sub Families screen...
            if (nextFamilyIndex >= 0)
            {
                return new ChooseSubColorFamilyView(nextFamilyIndex);
            }

            // ...otherwise, navigate to the Swipe Color view
            return new SwipeColorsView();
        }

        void SetButtonEnabled()
        {
            // Only this family's sub-families count, so picks made for other families cannot
            // enable Next here.
            var checkedSubColorFamilies = SubColorFamilies.Where(c => Globals.DataStore.UserInfo.MyColorSubFamilies.Contains(c.ID));
            IsRightButtonEnabled = checkedSubColorFamilies.Any();
            OnPropertyChanged(nameof(IsRightButtonEnabled));
        }

        void MyColorSubFamiliesChanged(object sender, PropertyChangedEventArgs e)
        {
            SetButtonEnabled();
        }

        /// <summary>
        /// Builds the analytics value from the initials of each selected sub-family of this family,
        /// e.g. "Navy Blue" and "Sky-Grey" give "NB, SG".
        /// </summary>
        string GetColorSubFamiliesAsString()
        {
            // Set Sub Family Data.
            string subFamilyData = "";
            var ids = Globals.DataStore.UserInfo.MyColorSubFamilies;
            var colorSubFamiliesIds = SubColorFamilies.Select(s => s.ID).ToList();

            // When iterating through our selected Ids, we need to confirm they belong to the current colorfamily, otherwise the sub family
            // data gets muddled with data from the previous selected color families.
            var familyIds = ids.Intersect(colorSubFamiliesIds).ToList();

            foreach (var familyID in familyIds)
            {
                string shortName = "";
                var name = SubColorFamilies.Where(c => c.ID == familyID).FirstOrDefault().Name;
                var words = name.Split(new[] { ' ', '-' }).ToList(); // Splitting a string like "Navy Blue" into {"Navy", "Blue"} array.
                // i[0] fails on an empty word, which appears when a name has two separators in a
                // row or starts or ends with one.
                words.ForEach(i => shortName += i[0]);  // Setting the new short string to "NavyBlue" --> "NB"
                
                // Only appending the comma if not the last element. Separating just because of aesthetics.
                if (familyIds.IndexOf(familyID) == (familyIds.Count - 1))
                {
                    subFamilyData += $"{shortName}";
                }
                else
                {
                    subFamilyData += $"{shortName}, ";
                }
            }

            return subFamilyData;
        }
    }
}
