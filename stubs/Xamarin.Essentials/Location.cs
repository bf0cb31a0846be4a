// Stand-in for Xamarin.Essentials Location and Geocoding: addresses are looked up by postcode
// in the table postcodes.csv shipped with this assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public enum DistanceUnits
	{
		Kilometers
	}

	public class Location
	{
		const double EarthRadiusKm = 6371.0;

		public Location(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }

		public double Longitude { get; }

		/// <summary>
		/// Great-circle (haversine) distance between two points, in kilometres.
		/// </summary>
		public static double CalculateDistance(double latitudeStart, double longitudeStart, double latitudeEnd, double longitudeEnd, DistanceUnits units)
		{
			double ToRadians(double degrees) => degrees * Math.PI / 180.0;
			var dLat = ToRadians(latitudeEnd - latitudeStart);
			var dLon = ToRadians(longitudeEnd - longitudeStart);
			var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
				Math.Cos(ToRadians(latitudeStart)) * Math.Cos(ToRadians(latitudeEnd)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
			return EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}
	}

	public static class Geocoding
	{
		static Dictionary<string, Location> _postcodes;

		/// <summary>
		/// The locations of the postcodes found among the words of the address; empty when none is known.
		/// </summary>
		public static Task<IEnumerable<Location>> GetLocationsAsync(string address)
		{
			var table = Postcodes();
			var words = (address ?? string.Empty).Split(new[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			IEnumerable<Location> found = words.Where(table.ContainsKey).Select(w => table[w]).ToList();
			return Task.FromResult(found);
		}

		static Dictionary<string, Location> Postcodes()
		{
			if (_postcodes == null)
			{
				var table = new Dictionary<string, Location>();
				using (var stream = typeof(Geocoding).Assembly.GetManifestResourceStream("Xamarin.Essentials.postcodes.csv"))
				using (var reader = new StreamReader(stream))
				{
					string line;
					while ((line = reader.ReadLine()) != null)
					{
						var parts = line.Split(',');
						if (parts.Length >= 3 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
							&& double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude))
						{
							table[parts[0].Trim()] = new Location(latitude, longitude);
						}
					}
				}
				_postcodes = table;
			}
			return _postcodes;
		}
	}
}
