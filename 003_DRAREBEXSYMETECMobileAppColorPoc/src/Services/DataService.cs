/*
 * Supplies the app's shared state in Globals.DataStore from local data. It builds related-color
 * lists from the loaded color and relation tables. It loads the persisted user and order at
 * startup, or creates and saves defaults, and keeps both files current through PropertyChanged
 * handlers. It also fills the list of images for recoloring for a chosen room. SetUserInfoForStart
 * should run before SetupPhotos, because the room fallback in SetupPhotos writes
 * UserInfo.ProjectType.
 */
using DRAREBEX.Mobile.FeatureToggling;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services
{
	public class DataService
	{
		/// <summary>
		/// Each result pairs a related color with the DcpValue of its relation type. A relation is
		/// skipped when its related color or its type lookup is not found. If there are no relation
		/// items, the list is empty. For example, two relations where one has an unknown type ID
		/// yield a list of one.
		/// </summary>
		public static List<DRAREBEXColorRelation> GetRelations(int colorID)
		{
			List<DRAREBEXColorRelation> colorRelations = new List<DRAREBEXColorRelation>();
			IEnumerable<Relation> relations = Globals.DataStore.AllRelations.ColorRelations.Items?.Where(x => x.ColorID == colorID) ?? Enumerable.Empty<Relation>();
			foreach (Relation relation in relations)
			{
				Color color = Globals.DataStore.AllColors?.FirstOrDefault(x => x.ColorID == relation.RelatedColorID);
				if (color != null)
				{
					LookupItem relationItem = Globals.DataStore.AllRelations.ColorRelationTypes.Items?.FirstOrDefault(x => x.ID == relation.ColorRelationTypeID);
					if (relationItem != null)
					{
						String relationType = relationItem.DcpValue;
						colorRelations.Add(new DRAREBEXColorRelation() { ViewColor = new ViewColor(color), RelationType = relationType });
					}
				}
			}

			return colorRelations;
		}

		/// <summary>
		/// Returns true only when reading user.json yields null and a default user is created. The
		/// order is loaded or created on its own, whatever the user result.
		/// </summary>
		public static bool SetUserInfoForStart()
		{
			bool isFirstTime = false;
			Globals.DataStore.UserInfo = JsonFileHelper.ReadFile<User>("user.json");
			if (Globals.DataStore.UserInfo == null)
			{
				SetupNewUser();
				isFirstTime = true;
			}

			Globals.DataStore.CurrentOrder = JsonFileHelper.ReadFile<Order>("order.json");
			if (Globals.DataStore.CurrentOrder == null)
			{
				SetupNewOrder();
			}

			// The handlers are attached after loading or creating both objects, so the initial
			// setup saves do not go through them. From here on, each property change rewrites the
			// whole file.
			Globals.DataStore.UserInfo.PropertyChanged += SaveUser;
			Globals.DataStore.CurrentOrder.PropertyChanged += SaveOrder;

			return isFirstTime;
		}

		/// <summary>
		/// Saving at once means the next startup reads this user back and is no longer treated as
		/// first time.
		/// </summary>
		private static void SetupNewUser()
		{
			Globals.DataStore.UserInfo = new User();
			Globals.DataStore.UserInfo.AllowAnalytics = true;
			Globals.DataStore.UserInfo.ProjectType = WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType;
			JsonFileHelper.SaveFile("user.json", Globals.DataStore.UserInfo);
		}

		private static void SetupNewOrder()
		{
			Globals.DataStore.CurrentOrder = new Order();
			JsonFileHelper.SaveFile("order.json", Globals.DataStore.CurrentOrder);
		}

		public static void SetupPhotos(string roomName)
		{
			// Clearing first makes repeated calls replace the list rather than append to it.
			Globals.DataStore.ImagesForRecoloring.Clear();
			int roomID = -1;

			var room = Globals.DataStore.PaintableRooms.Rooms?.Items.Where(x => x.Name == roomName).FirstOrDefault();

			if (room == null)
			{
				room = Globals.DataStore.PaintableRooms.Rooms?.Items.Where(x => x.Name == WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType).FirstOrDefault();
				Globals.DataStore.UserInfo.ProjectType = WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppDefaultRoomType;
			}

			if (room != null)
			{
				roomID = room.RoomID;

				// Photos are taken in ascending DisplayOrder. Any photo whose ImageToColor is null
				// is reported to Crashes and left out.
				var itemsInOrder = Globals.DataStore.PaintableRooms.Photos.Items.Where(x => x.RoomID == roomID).OrderBy(x => x.DisplayOrder);
				foreach (Photo photo in itemsInOrder)
				{
					ImageForRecoloring imageForRecoloring = new ImageForRecoloring(photo.PhotoID);

					if (imageForRecoloring.ImageToColor == null)
                    {
						Crashes.TrackError(new Exception("imageForRecoloring.ImageToColor IS NULL"));
					}
					else
                    {
						Globals.DataStore.ImagesForRecoloring.Add(imageForRecoloring);
					}
				}

				// When none of the room's photos gave a usable image, one image is tried from
				// photo ID 0.
				if (Globals.DataStore.ImagesForRecoloring.Count == 0)
				{
					ImageForRecoloring imageForRecoloring = new ImageForRecoloring(0);

					if (imageForRecoloring.ImageToColor == null)
					{
						Crashes.TrackError(new Exception("imageForRecoloring2.ImageToColor IS NULL"));
					}
					else
					{
						Globals.DataStore.ImagesForRecoloring.Add(imageForRecoloring);
					}
				}
			}
			else
			{
				Crashes.TrackError(new Exception("room IS NULL"));
			}
		}

		public static async void ClearProfile()
		{
			// The handlers are detached first so the old objects can no longer overwrite the fresh
			// files if they change later. New defaults are then saved, and the handlers are
			// re-attached to the new objects.
			if (Globals.DataStore.UserInfo != null)
				Globals.DataStore.UserInfo.PropertyChanged -= SaveUser;
			if (Globals.DataStore.CurrentOrder != null)
				Globals.DataStore.CurrentOrder.PropertyChanged -= SaveOrder;

			JsonFileHelper.DeleteFile("user.json");
			JsonFileHelper.DeleteFile("order.json");

			SetupNewUser();
			SetupNewOrder();

			Globals.DataStore.UserInfo.PropertyChanged += SaveUser;
			Globals.DataStore.CurrentOrder.PropertyChanged += SaveOrder;
		}

		private static void SaveUser(object sender, PropertyChangedEventArgs e)
		{
			// The cast requires the handler to be attached only to a User.
			User userInfo = (User)sender;

			JsonFileHelper.SaveFile("user.json", userInfo);
		}

		private static void SaveOrder(object sender, PropertyChangedEventArgs e)
		{
			Order currentOrder = (Order)sender;

			JsonFileHelper.SaveFile("order.json", currentOrder);
		}
	}
}
