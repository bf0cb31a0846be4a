/*
 * Runs the quiz round where four of the user's liked colours are shown in a 2x2 grid and the user
 * toggles exactly two of them. Setup loads the liked colours, sets progress and calls SetupGrid,
 * which chooses four colours that are visually distinct by CIE2000 ΔE and wraps each in a
 * SelectPaintedRoom tile. Handle_Selected toggles a tile's WasLiked flag, allowing at most two,
 * and enables the right button once two are picked. RightAction removes the unpicked colours, and
 * liked colours close to them, from the stored likes, then starts another round or moves to the
 * palette.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class Pick2ColorsViewModel : VirtualConsult
    {
        /// <summary>
        /// Liked colours resolved from the global catalogue, sorted by ascending Popularity in
        /// Setup. RightAction reloads this list without that sort.
        /// </summary>
        private List<Color> _LikedColors;

        /// <summary>
        /// The four colours shown in the grid. Each one's WasLiked flag records whether the user
        /// picked it in this round.
        /// </summary>
        private List<SwipableColor> _DisplayedColors = new List<SwipableColor>();

        /// <summary>
        /// Takes the previous round's grid so colours picked there can be pushed to the back of the
        /// queue. SetupGrid clears and refills this same list object.
        /// </summary>
        public Pick2ColorsViewModel(List<SwipableColor> lastDisplayed)
        {
            _DisplayedColors = lastDisplayed;
            Setup();
        }

        public Pick2ColorsViewModel()
        {
            Setup();
            // The quiz state is set only when there is no previous round, and only after Setup has
            // already run.
            Globals.DataStore.UserInfo.CurrentQuizState = User.QuizState.SwipedColors;
        }

        private void Setup()
        {
            Title = TranslateExtension.GetValue("Controls_VirtualConsultant_Pick2Colors_Title");
            Subtitle = string.Empty;
            SetAsTwoButtons("", "");
            IsRightButtonEnabled = false;


            // Keeps only catalogue colours whose ColorID is in the user's stored likes.
            _LikedColors = Globals.DataStore.AllColors.Where(color =>
            {
                return Globals.DataStore.UserInfo.LikedColors.Contains(color.ColorID);
            }).OrderBy(color => color.Popularity).ToList();


            if (_LikedColors.Count > 6)
            {
                // Integer division in the denominator. With 8 likes, (8-4)/2 = 2 gives 0.9. With
                // 10 likes, 3 gives about 0.867. With 7 likes, 1 gives 1.0.
                Progress = 0.8 + (0.2 / ((_LikedColors.Count - 4) / 2));
            }
            else
            {
                Progress = .95;
            }

            SetupGrid();

            // The example is shown on the first visit only, because the preference flag is written
            // straight away.
            if (!Preferences.Get("HasShownPick2Example", false))
            {
                ShowPick2Example = true;
                Preferences.Set("HasShownPick2Example", true);
            }
        }

        public ContentView TopLeft { get; set; }

        public ContentView TopRight { get; set; }

        public ContentView BottomLeft { get; set; }

        public ContentView BottomRight { get; set; }


        /// <summary>
        /// SetupGrid needs at least four liked colours, since the tiles read _DisplayedColors[0] to
        /// [3]. It also needs at least one liked colour that was not picked last round, or the
        /// random pick never finds a candidate.
        /// </summary>
        private void SetupGrid()
        {
            Random rng = new Random();

            // IDs of colours the user picked in the previous round.
            List<int> lastDisplayedLiked = new List<int>();
            List<int> potentialLiked = new List<int>();
            Dictionary<int, Color> allSelected = new Dictionary<int, Color>();

            //Remove the ones that were already selected.
            foreach (SwipableColor color in _DisplayedColors)
            {
                if (color.WasLiked)
                {
                    lastDisplayedLiked.Add(color.ColorID);
                }
            }

            _DisplayedColors.Clear();

            //Get a random one we want to show for sure
            int randomIndex = 0;
            // Draws random indexes until one lands on a colour that was not picked last round.
            // That colour becomes the guaranteed first tile.
            while (allSelected.Count == 0)
            {

                randomIndex = rng.Next(0, _LikedColors.Count);
                if (!lastDisplayedLiked.Contains(_LikedColors[randomIndex].ColorID))
                {
                    allSelected.Add(_LikedColors[randomIndex].ColorID, _LikedColors[randomIndex]);
                }
            }

            // Candidates not picked last round go first, in popularity order. The previously
            // picked ones are appended after them, so they are used only when needed.
            for (int i = 0; i < _LikedColors.Count; i++)
            {
                if (i != randomIndex && !lastDisplayedLiked.Contains(_LikedColors[i].ColorID))
                {
                    potentialLiked.Add(i);
                }
            }

            //Add the colors back that were liked in the last pick if we have room
            for (int i = 0; i < _LikedColors.Count; i++)
            {
                if (lastDisplayedLiked.Contains(_LikedColors[i].ColorID))
                {
                    potentialLiked.Add(i);
                }
            }

            //Compare the random one to the rest and find different ones we also want to show in the 4
            //If we don't find any different enough, add them back in since we don't have a choice.

            ColorDifference colorDifference = null;
            bool found = false;

            foreach (int potneitalIndex in potentialLiked)
            {
                Color potentialAddition = _LikedColors[potneitalIndex];

                found = true;

                foreach (Color alreadySelected in allSelected.Values)
                {
                    colorDifference = ColorMathHelpers.CalculateCIE2000Deltas(alreadySelected.LAB, potentialAddition.LAB, 1, 1, 1);
                    // A candidate is rejected if it is within ΔE 2.1 of any colour already chosen.
                    // It is accepted only if it is farther than that from every chosen colour.
                    if (colorDifference.DeltaE <= 2.1)
                    {
                        found = false;
                        break;
                    }

                }

                if (found)
                {
                    allSelected.Add(_LikedColors[potneitalIndex].ColorID, _LikedColors[potneitalIndex]);
                }

                if (allSelected.Count >= 4)
                {
                    break;
                }
            }

            //If we didn't find 4 different enough, fill up with the remaining ones.
            if (allSelected.Count < 4)
            {
                // This fallback ignores the distance test and takes the remaining candidates in
                // queue order until four colours are chosen.
                foreach (int potneitalIndex in potentialLiked)
                {
                    if (!allSelected.ContainsKey(_LikedColors[potneitalIndex].ColorID))
                    {
                        allSelected.Add(_LikedColors[potneitalIndex].ColorID, _LikedColors[potneitalIndex]);
                    }

                    if (allSelected.Count >= 4)
                    {
                        break;
                    }
                }
            }


            foreach (Color colorToAdd in allSelected.Values)
            {
                SwipableColor swipeColor = new SwipableColor(colorToAdd);
                _DisplayedColors.Add(swipeColor);

            }

            // All four tiles share Handle_Selected, which reads the tapped tile's Color property.
            TopLeft = new SelectPaintedRoom()
            {
                Color = _DisplayedColors[0],
                OnTapped = Handle_Selected
            };

            TopRight = new SelectPaintedRoom()
            {
                Color = _DisplayedColors[1],
                OnTapped = Handle_Selected
            };

            BottomLeft = new SelectPaintedRoom()
            {
                Color = _DisplayedColors[2],
                OnTapped = Handle_Selected
            };

            BottomRight = new SelectPaintedRoom()
            {
                Color = _DisplayedColors[3],
                OnTapped = Handle_Selected
            };
        }

        private void Handle_Selected(object sender, EventArgs e)
        {
            SelectPaintedRoom item = (SelectPaintedRoom)sender;
            SwipableColor color = item.Color;
            bool canUpdate = true;

            // Counts distinct other picked colours in the grid, leaving out the tapped one.
            int num = _DisplayedColors.Where(likedColors => likedColors.WasLiked && likedColors.ColorID != color.ColorID).
                                       Select(likedColors =>  likedColors.ColorID).Distinct().Count();


            // Two other colours are already picked, so the tap would make a third. The toggle is
            // blocked. Unpicking still works because the tapped colour is excluded from the count.
            if (num >= 2)
            {
                canUpdate = false;
            }

            if (canUpdate)
            {
                color.WasLiked = !color.WasLiked;
                // The same object is assigned back to the tile after its flag changes.
                item.Color = color;
            }


            // The property-changed event is raised by hand after the flag is set.
            IsRightButtonEnabled = _DisplayedColors.Where(c => c.WasLiked).Count() >= 2;
            OnPropertyChanged("IsRightButtonEnabled");
        }

        public override ContentView LeftAction()
        {
            // Logs the back step, then returns to the swipe screen.
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_back", new List<string>() { "FromPick2" });

            return new SwipeColorsView();
        }

        public override ContentView RightAction()
        {

            List<int> toBeRemoved = new List<int>();

            ColorDifference difference = null;

            //Go through what was just liked to get rid of colors that are so similar the user won't be able to tell them apart anyway.
            foreach (SwipableColor color in _DisplayedColors)
            {
                // First() finds the liked-colour record for this tile, which supplies its LAB
                // values.
                Color selected = _LikedColors.Where(x => x.ColorID == color.ColorID).First();

                if (selected != null)
                {
                    //If not liked we can remove!
                    if (!color.WasLiked)
                    {
                        // Unpicked tiles are collected here and removed from the stored likes
                        // after the loop.
                        toBeRemoved.Add(color.ColorID);

                        // Liked colours within ΔE 2.1 of an unpicked one are taken out of the
                        // user's stored likes. Colours already queued for removal, and the ones
                        // just picked, are skipped.
                        foreach (Color likedColor in _LikedColors)
                        {
                            // Example: if B was left unpicked, every other liked colour within ΔE
                            // 2.1 of B is dropped at once. The exceptions are the colours the user
                            // just picked and any colour already queued.
                            if (likedColor.ColorID != color.ColorID && !toBeRemoved.Contains(likedColor.ColorID)
                                && !_DisplayedColors.Any(d => d.WasLiked && d.ColorID == likedColor.ColorID))
                            {
                                difference = ColorMathHelpers.CalculateCIE2000Deltas(selected.LAB, likedColor.LAB, 1, 1, 1);

                                //If this returns true, this is very similar to the already removed color, remove it too.
                                if (difference.DeltaE <= 2.1)
                                {
                                    Globals.DataStore.UserInfo.LikedColors.Remove(likedColor.ColorID);
                                }
                            }
                        }
                    }

                }
            }

            List<SwipableColor> chosen = _DisplayedColors.Where(c => c.WasLiked).ToList();
            // Reads the first two picked colours. The right button is enabled only once two are
            // picked.
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_select_two", new List<string>() { chosen[0].ColorNumber, chosen[1].ColorNumber });

            //Go through and remove ones that the user didn't like in the first pick.
            foreach (int colorID in toBeRemoved)
            {
                Globals.DataStore.UserInfo.LikedColors.Remove(colorID);
            }

            // Reloads the likes after the removals so the count reflects what is left.
            _LikedColors = Globals.DataStore.AllColors.Where(color => Globals.DataStore.UserInfo.LikedColors.Contains(color.ColorID)).ToList();

            // More than four likes left starts another round with this grid, whose WasLiked flags
            // steer the next pick. Four or fewer ends the quiz at the palette.
            if (_LikedColors.Count > 4)
            {
                return new Pick2ColorsView(_DisplayedColors);
            } 
            else
            {
                return new YourPaletteView();
            }
        }
    }
}
