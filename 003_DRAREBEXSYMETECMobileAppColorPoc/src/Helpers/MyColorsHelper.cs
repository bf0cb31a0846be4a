/*
 * Keeps the user's saved colour list in the shared global data store. Toggling a colour adds or
 * removes its id and logs an analytics event, and the saved ids can be resolved back to full
 * colour records from the store's catalogue.
 */
using System.Collections.Generic;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
	public static class MyColorsHelper
	{
		public static void AddRemoveColor(ViewColor viewColor, string fromPoint, string startingFromPoint = null)
		{
			// Membership is decided by colour id, so a second call with the same colour undoes the
			// first.
			if (Globals.DataStore.UserInfo.MyColors.Any(c => c.ColorId == viewColor.ColorID))
			{
				Globals.DataStore.UserInfo.MyColors.Remove(Globals.DataStore.UserInfo.MyColors?.FirstOrDefault(c => c.ColorId == viewColor.ColorID));
				// On removal the starting point is logged only when the call comes from the colour
				// detail screen. On addition it is logged whenever it is present.
				if (fromPoint == "FromColorDetail" && !string.IsNullOrEmpty(startingFromPoint))
				{
					DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_remove", new List<string> { viewColor.ColorNumber, fromPoint, startingFromPoint });
				}
				else
				{
					DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_remove", new List<string> { viewColor.ColorNumber, fromPoint });

				}

			}
			else
			{
				Globals.DataStore.UserInfo.MyColors.Add(new UserColor(viewColor.ColorID));
				if(!string.IsNullOrEmpty(startingFromPoint))
				{
					DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_add", new List<string> { viewColor.ColorNumber, fromPoint, startingFromPoint });
				}
				else
				{
					DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_add", new List<string> { viewColor.ColorNumber, fromPoint });
				}
				
			}
		}

		public static IEnumerable<DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color> GetMyColors()
		{
			// The inner join keeps the saved-list order and drops saved ids that have no match in
			// AllColors.
			return Globals.DataStore.UserInfo.MyColors.Join(
					   Globals.DataStore.AllColors,
					   myColor => myColor.ColorId,
					   color => color.ColorID,
					   (myColor, color) => color);
		}

	}
}
