/*
 * Estimates how many cans of paint a room needs from a few preset choices. Callers set RoomSize,
 * RoomHeight, RoomChange, NumDoors and NumWindows, usually on the shared Instance, then call
 * Calculate, which writes NumCans and Area. Those two outputs keep their earlier values until
 * Calculate runs again. NumCoats and ResultsImage are read afterwards and derive from RoomChange
 * and NumCans, and Clear puts inputs and outputs back to their starting values.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    using System;

    /// <summary>
    /// This class calculates how many cans of paint are needed based on the room size/height and number of doors, and windows.
    /// 
    /// The calculator is set up around a small room size (2.5x3m) with standard room height (3m) 
    /// with 1 can of paint = 10 square meters of coverage
    /// </summary>
    public class PaintCalculator
    {
        // Coverage - 1 can covers 10 square meters
        private const double COVERAGE_ESTIMATE = 10;
        private const double ROOM_HEIGHT_STANDARD = 3;
        private const double ROOM_HEIGHT_HIGH = 3.5;
        private const double ROOM_HEIGHT_DOUBLEHIGH = 4;
        private const double ROOM_SMALL_WIDTH = 2.5;
        private const double ROOM_SMALL_LEGNTH = 3;
        private const double ROOM_MEDIUM_WIDTH = 4;
        private const double ROOM_MEDIUM_LEGNTH = 4;
        private const double ROOM_LARGE_WIDTH = 5.5;
        private const double ROOM_LARGE_LEGNTH = 5.5;
        private const double ROOM_EXTRALARGE_WIDTH = 7;
        private const double ROOM_EXTRALARGE_LEGNTH = 7;
        private const double DOOR_AREA = 2.5;
        private const double WINDOW_AREA = 2;

        public PaintCalculator()
        {
        }

        /// <summary>
        /// Built on the first read of Instance and then shared; the public constructor still lets
        /// code create separate calculators that do not share this state.
        /// </summary>
        private static readonly Lazy<PaintCalculator> lazy = new Lazy<PaintCalculator>(() => new PaintCalculator());

        public static PaintCalculator Instance
        {
            get
            {
                return lazy.Value;
            }
        }

        // public/calculations
        public RoomSize RoomSize { get; set; }

        public RoomHeight RoomHeight { get; set; }

        public RoomChange RoomChange { get; set; }

        public int NumDoors { get; set; }

        public int NumWindows { get; set; }

        public int NumCans { get; private set; }

        public int Area { get; private set; }

        public string NumCoats
        {
            get
            {
                // Gives one coat when RoomChange is anything but No and two otherwise, matching
                // the doubling of area in Calculate.
                return (this.RoomChange != RoomChange.No ? "1" : "2");
            }
        }

        public string ResultsImage
        {
            get
            {
                // NumCans is an int, so the bands are exactly 0 or 1 cans, 2 cans, 3 cans, and 4
                // or more cans.
                if (this.NumCans <= 1)
                {
                    return Constants.AppConstants.PaintCalcResult1;
                }
                else if (this.NumCans > 1 && this.NumCans <= 2)
                {
                    return Constants.AppConstants.PaintCalcResult2;
                }
                else if (this.NumCans > 2 && this.NumCans <= 3)
                {
                    return Constants.AppConstants.PaintCalcResult3;
                }
                else
                {
                    return Constants.AppConstants.PaintCalcResult4;
                }
            }
        }

        public void Calculate()
        {
            // Calculate Surface Area
            // Calculate Height
            double roomHeight = 0;
            // If RoomHeight matches no case, roomHeight stays 0, so wall area is 0 and, after
            // openings are subtracted and the result is clamped, NumCans and Area end at 0.
            switch (this.RoomHeight)
            {
                case RoomHeight.Standard:
                    roomHeight = ROOM_HEIGHT_STANDARD;
                    break;
                case RoomHeight.High:
                    roomHeight = ROOM_HEIGHT_HIGH;
                    break;
                case RoomHeight.DoubleHigh:
                    roomHeight = ROOM_HEIGHT_DOUBLEHIGH;
                    break;
            }

            // Calculate Width/Height of Walls
            double roomSize = 0;
            // Wall area is the perimeter times the height: a small room at standard height gives
            // (2.5 × 3 + 3 × 3) × 2 = 33 m²; a size that matches no case leaves 0.
            switch (this.RoomSize)
            {
                case RoomSize.Small:
                    roomSize = ((ROOM_SMALL_WIDTH * roomHeight) + (ROOM_SMALL_LEGNTH * roomHeight)) * 2.0;
                    break;
                case RoomSize.Medium:
                    roomSize = ((ROOM_MEDIUM_WIDTH * roomHeight) + (ROOM_MEDIUM_LEGNTH * roomHeight)) * 2.0;
                    break;
                case RoomSize.Large:
                    roomSize = ((ROOM_LARGE_WIDTH * roomHeight) + (ROOM_LARGE_LEGNTH * roomHeight)) * 2.0;
                    break;
                case RoomSize.ExtraLarge:
                    roomSize = ((ROOM_EXTRALARGE_WIDTH * roomHeight) + (ROOM_EXTRALARGE_LEGNTH * roomHeight)) * 2.0;
                    break;
            }

            // Calculate Doors/Windows
            var calcDoors = (this.NumDoors * DOOR_AREA);
            var calcWindows = (this.NumWindows * WINDOW_AREA);

            // Calculate Room Size with Doors/Windows removed
            roomSize = roomSize - calcDoors - calcWindows;

            // Checks room for changes (2 coats!)
            if (this.RoomChange == RoomChange.No)
            {
                // Two coats are modelled by doubling the area, so Area reports the total painted
                // across both coats rather than the wall surface.
                roomSize = roomSize * 2;
            }

            // Example: a small standard room with one door, one window and RoomChange No gives 33
            // − 2.5 − 2 = 28.5, doubled to 57, which over 10 gives 5.7.
            var calcCups = roomSize / COVERAGE_ESTIMATE;

            // Ceiling counts a partial can as a whole one, so 5.7 becomes 6 cans while an area of
            // 57 stays 57.
            this.NumCans = (int)Math.Max(Math.Ceiling(calcCups), 0);
            this.Area = (int)Math.Max(Math.Ceiling(roomSize), 0);
        }

        public void Clear()
        {
            // Defaults are the smallest room at standard height with RoomChange Yes, which
            // NumCoats reports as one coat.
            this.RoomSize = RoomSize.Small;
            this.RoomHeight = RoomHeight.Standard;
            this.RoomChange = RoomChange.Yes;
            this.NumDoors = 0;
            this.NumWindows = 0;
            this.NumCans = 0;
            this.Area = 0;
        }
    }
}
