/*
 * Manages the user's saved palettes in the global data store and turns a palette's colour ids into
 * display colours, names, colour-number strings or cart entries. Each conversion looks ids up in
 * AllColors and skips ones not found, and most also ignore ids of zero or below. Adding, removing
 * and carting palettes send analytics events whose payload comes from GetPaletteStringList or
 * GetPaletteString.
 */
using System.Collections.Generic;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
	public static class MyPalettesHelper
	{
		public static void AddUpdatePalette(UserPalette userPalette)
        {
            // A palette counts as new when no saved palette shares its Id. Otherwise the saved one
            // is replaced by a fresh UserPalette that keeps its Id and holds the incoming colours.
            if (!Globals.DataStore.UserInfo.MyPalettes.Any(c => c.Id == userPalette.Id))
            {
                Globals.DataStore.UserInfo.MyPalettes.Add(userPalette);
                DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_add", GetPaletteStringList(userPalette));
            }
            else
            {
                var palette = Globals.DataStore.UserInfo.MyPalettes.FirstOrDefault(x => x.Id == userPalette.Id);

				var newPalette = new UserPalette { Id = palette.Id, Colors = userPalette.Colors };

                // Removing and then inserting at the same index keeps the palette in its original
                // list position.
                int itemIndex = Globals.DataStore.UserInfo.MyPalettes.IndexOf(palette);
                if (itemIndex >= 0 && itemIndex < Globals.DataStore.UserInfo.MyPalettes?.Count)
                {
					Globals.DataStore.UserInfo.MyPalettes.Remove(palette);
					Globals.DataStore.UserInfo.MyPalettes.Insert(itemIndex, newPalette);
                }
                else
                {
					Globals.DataStore.UserInfo.MyPalettes.Remove(palette);
					Globals.DataStore.UserInfo.MyPalettes.Add(palette);
                }
            }
        }

		public static void RemovePalette(UserPalette userPalette)
		{
            // The analytics event is sent whether or not a palette with this Id was stored.
            if (Globals.DataStore.UserInfo.MyPalettes.Any(c => c.Id == userPalette.Id))
			{
				Globals.DataStore.UserInfo.MyPalettes.Remove(userPalette);
			}
			DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_remove", GetPaletteStringList(userPalette));
		}

		public static IEnumerable<Xamarin.Forms.Color> GetColorsInPalette(UserPalette palette)
		{
			List<Xamarin.Forms.Color> colors = new List<Xamarin.Forms.Color>();
			// Ids of zero or below are skipped, as are ids with no match in AllColors, so the
			// result can be shorter than the palette.
			foreach (var paletteColor in palette.Colors.Where(c => c.ColorId > 0).ToList())
			{
				var product = Globals.DataStore.AllColors.FirstOrDefault(color => color.ColorID == paletteColor.ColorId);
				var viewColor = product != null ? new ViewColor(product) : null;
				if(viewColor != null)
                {
					colors.Add(viewColor.Color);
                }
			}
			return colors;
		}

		public static string GetColorsNamesInPalette(UserPalette palette)
		{
			string colorsNames = string.Empty;
			var colors = palette.Colors.Where(c => c.ColorId > 0).ToList();
			for(int i = 0; i < colors.Count(); i++)
			{
				var product = Globals.DataStore.AllColors.FirstOrDefault(color => color.ColorID == colors[i].ColorId);
				var viewColor = product != null ? new ViewColor(product) : null;
                if (viewColor != null)
                {
					// No separator follows the last entry of the filtered list, so the names Red
					// and Blue give "Red, Blue".
					if(i == colors.Count() - 1)
                    {
						colorsNames += viewColor.ColorName;
                    }
					else
                    {
						colorsNames += viewColor.ColorName + ", ";
						}
				}
			}
			return colorsNames;
		}

		public static void AddPaletteToCart(UserPalette palette, string fromPoint)
		{
			// Unlike the other helpers, this loop does not filter out ids of zero or below. Each
			// colour found in AllColors is added to the cart separately.
			foreach(var color in palette.Colors)
			{
				var product = Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorID == color.ColorId);
                if (product != null)
                {
					AddToCartHelper.AddToCart(new ViewColor(product), "FromMyPalettes", "");
                }
			}
			DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_palette", new List<string> { GetPaletteString(palette), fromPoint });
        }

		public static string GetPaletteString(UserPalette palette)
		{
			string paletteString = string.Empty;
			var colors = palette.Colors.Where(c => c.ColorId > 0).ToList();
			for (int i = 0; i < colors.Count(); i++)
			{
				var product = Globals.DataStore.AllColors.FirstOrDefault(color => color.ColorID == colors[i].ColorId);
				var viewColor = product != null ? new ViewColor(product) : null;
				if (viewColor != null)
				{
					// Each number is followed by a space, so two colours give "N1 N2 " with a
					// trailing space.
					paletteString += $"{viewColor.ColorNumber.ToString()} ";
				}
			}
			return paletteString;
		}

		public static List<string> GetPaletteStringList(UserPalette palette, string fromPoint = "")
		{
			var colorList = new List<string>();

			var colors = palette.Colors.Where(c => c.ColorId > 0).ToList();
            // When fromPoint is given, it becomes the first list entry, ahead of the colour
            // numbers.
            if (!string.IsNullOrEmpty(fromPoint))
            {
				colorList.Add(fromPoint);
            }
			for (int i = 0; i < colors.Count(); i++)
			{
				var product = Globals.DataStore.AllColors.FirstOrDefault(color => color.ColorID == colors[i].ColorId);
				var viewColor = product != null ? new ViewColor(product) : null;
				if (viewColor != null)
				{
					colorList.Add(viewColor.ColorNumber.ToString());
				}
			}

			return colorList;
		}

	}
}
