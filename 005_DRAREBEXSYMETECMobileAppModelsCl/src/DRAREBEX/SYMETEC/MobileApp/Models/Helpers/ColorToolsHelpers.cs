/*
 * Picks catalogue colours that relate to a given colour by comparing CIELAB values with CIEDE2000
 * deltas from ColorMathHelpers. Candidate lists come from GetSimilarColorsByHue or
 * GetSimilarColorsByFandeck, which keep colours whose number matches a regex and whose hue lies in
 * a window around a target hue; GetLowestDeltaE then takes the candidate nearest to a computed
 * target LAB. The harmony builders derive their targets in one of three ways: by rotating the
 * colour's a/b point about the origin (GetNewColor), by building a chain of golden-triangle points
 * in the a/b plane and giving them lightness steps, or by fixed card positions and lightness
 * bands. The only shared state is the golden ratio and the two colour-number patterns, all
 * read-only.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.Models.Extensions;
using System;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Text.RegularExpressions;
using System.Threading;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Helpers
{
	public static class ColorToolsHelpers
	{
		/// <summary>
		/// The golden ratio φ ≈ 1.618. The triangle builders divide a side by it to get the next
		/// smaller side, or multiply by it to get the next bigger one.
		/// </summary>
		static double _GoldenFactor = (1 + Math.Sqrt(5)) / 2;

		/// <summary>
		/// Matches "DRAREBEX", four digits, a dash and one digit. In such a number the first 12
		/// characters are the card id and the last digit is the position that GetStripeCardColor
		/// and GetStripeCardCombinations read.
		/// </summary>
		const string _PPGVOCColorNumRegEx = @"DRAREBEX\d\d\d\d-\d";
		/// <summary>
		/// Matches two digits, a dash and two digits. Colours whose number matches this are first
		/// mapped to their nearest match of the pattern above, before stripe or fandeck logic runs.
		/// </summary>
		const string _DRAREBEXHarmonyColorNumRegEx = @"DRAREBEX\d\d-\d\d";

		/// <summary>
		/// Keeps colours whose number has at least one match of filterOutRegex, whose ColorID is
		/// not in colorIdsToSkip (an empty list skips none), and whose LAB hue lies within
		/// ±hueShift of targetLAB.Hue, with wrap-around at 0/360. The result is sorted by
		/// ColorNumber. Every hue clause requires useHueRange, so passing false yields an empty
		/// list.
		/// </summary>
		public static List<Color> GetSimilarColorsByHue(List<Color> colors, string filterOutRegex, double hueShift, LAB targetLAB, bool useHueRange, List<int> colorIdsToSkip)
		{
			var hueMax = targetLAB.Hue + hueShift;
			var hueMin = targetLAB.Hue - hueShift;
			var over360 = false;
			var under360 = false;
			var hueUpper = 0.0;
			var hueLower = 0.0;
			// Wrap above 360. For example, hue 355 with shift 10 gives hueMax 365, so over360 is
			// set, hueMax becomes 5 and hueUpper becomes 360. The accepted hues are then [345,360]
			// plus [0,5].
			if (hueMax > 360)
			{
				over360 = true;
				hueMax = hueMax - 360;
				hueUpper = 360;
			}
			else
				hueUpper = hueMax;

			// Wrap below 0. For example, hue 5 with shift 10 gives hueMin −5, which becomes 355,
			// and hueLower is 0. The accepted hues are then [0,15] plus [355,360].
			if (hueMin < 0)
			{
				under360 = true;
				hueMin = 360 + hueMin;
				hueLower = 0;
			}
			else
				hueLower = hueMin;


			// The pattern is compiled on every call, and an invalid pattern throws here. It is not
			// anchored, so a match anywhere in the colour number is enough.
			var stripeColorRegex = new Regex(filterOutRegex);
			var closeColors = colors.Select(color => new
			{
				color = color,
				matches = stripeColorRegex.Matches(color.ColorNumber)
			}).Where(a => a.matches.Count > 0 && (colorIdsToSkip.Count <= 0 || !colorIdsToSkip.Contains(a.color.ColorID))  &&
			((useHueRange && a.color.LAB.Hue >= hueLower && a.color.LAB.Hue <= hueUpper) ||
			(useHueRange && over360 && a.color.LAB.Hue >= 0 && a.color.LAB.Hue <= hueMax) ||
			(useHueRange && under360 && a.color.LAB.Hue >= hueMin && a.color.LAB.Hue <= 360))).OrderBy(a => a.color.ColorNumber).Select(a => a.color);

			return closeColors.ToList();
		}

		/// <summary>
		/// Uses the same regex and wrapped hue window as GetSimilarColorsByHue. Instead of a skip
		/// list, it keeps only colours whose number ends in the same character as colorNumber, so a
		/// number ending "-3" keeps only catalogue numbers ending in '3'. An empty colorNumber
		/// would make Last() throw; GetLowestDeltaE only routes here when it is non-empty.
		/// </summary>
		public static List<Color> GetSimilarColorsByFandeck(List<Color> colors, string filterOutRegex, double hueShift, LAB targetLAB, bool useHueRange, string colorNumber)
		{
			var hueMax = targetLAB.Hue + hueShift;
			var hueMin = targetLAB.Hue - hueShift;
			var over360 = false;
			var under360 = false;
			var hueUpper = 0.0;
			var hueLower = 0.0;
			if (hueMax > 360)
			{
				over360 = true;
				hueMax = hueMax - 360;
				hueUpper = 360;
			}
			else
				hueUpper = hueMax;

			if (hueMin < 0)
			{
				under360 = true;
				hueMin = 360 + hueMin;
				hueLower = 0;
			}
			else
				hueLower = hueMin;


			var stripeColorRegex = new Regex(filterOutRegex);
			var closeColors = colors.Select(color => new
			{
				color = color,
				matches = stripeColorRegex.Matches(color.ColorNumber)
			}).Where(a => a.matches.Count > 0 && colorNumber.Last() == a.color.ColorNumber.Last() &&
			((useHueRange && a.color.LAB.Hue >= hueLower && a.color.LAB.Hue <= hueUpper) ||
			(useHueRange && over360 && a.color.LAB.Hue >= 0 && a.color.LAB.Hue <= hueMax) ||
			(useHueRange && under360 && a.color.LAB.Hue >= hueMin && a.color.LAB.Hue <= 360))).OrderBy(a => a.color.ColorNumber).Select(a => a.color);

			return closeColors.ToList();
		}

		/// <summary>
		/// Builds a monochromatic ladder. Candidates come from within ±10° of hue, excluding the
		/// colour itself, and are binned into ten positions by their chroma and lightness deltas
		/// from the colour. Each position keeps its closest unclaimed candidate, and the colour
		/// itself is inserted as position "0".
		/// </summary>
		public static List<TargetLABResult> GetMonoChromaticColor(Color color, string filterOutRegex, List<Color> allColors)
		{
			var finalCards = new List<TargetLABResult>();
			var similarColorsByHue = GetSimilarColorsByHue(allColors, filterOutRegex, 10, color.LAB, true, new List<int>() { color.ColorID });
			var directions = new List<ColorDirection>();
			// Each direction defines a box in (ΔC, ΔL): ΔC must lie in [TargetDeltaC,
			// TargetDeltaC+20] and ΔL in [TargetDeltaL−20, TargetDeltaL]. For position 2 that is
			// ΔC 20..40 and ΔL −50..−30. Neighbouring boxes share edges, so a candidate on an edge
			// can land in two positions.
			directions.Add(new ColorDirection() { UseColor = true, Position = -5, TargetDeltaH = 0, TargetDeltaC = -70, TargetDeltaL = 90 });
			directions.Add(new ColorDirection() { UseColor = true, Position = -4, TargetDeltaH = 0, TargetDeltaC = -50, TargetDeltaL = 70 });
			directions.Add(new ColorDirection() { UseColor = true, Position = -3, TargetDeltaH = 0, TargetDeltaC = -30, TargetDeltaL = 50 });
			directions.Add(new ColorDirection() { UseColor = true, Position = -2, TargetDeltaH = 0, TargetDeltaC = -20, TargetDeltaL = 30 });
			directions.Add(new ColorDirection() { UseColor = true, Position = -1, TargetDeltaH = 0, TargetDeltaC = -10, TargetDeltaL = 10 });
			directions.Add(new ColorDirection() { UseColor = true, Position = 1, TargetDeltaH = 0, TargetDeltaC = 10, TargetDeltaL = -10 });
			directions.Add(new ColorDirection() { UseColor = true, Position = 2, TargetDeltaH = 0, TargetDeltaC = 20, TargetDeltaL = -30 });
			directions.Add(new ColorDirection() { UseColor = true, Position = 3, TargetDeltaH = 0, TargetDeltaC = 30, TargetDeltaL = -50 });
			directions.Add(new ColorDirection() { UseColor = true, Position = 4, TargetDeltaH = 0, TargetDeltaC = 50, TargetDeltaL = -70 });
			directions.Add(new ColorDirection() { UseColor = true, Position = 5, TargetDeltaH = 0, TargetDeltaC = 70, TargetDeltaL = -90 });

			// One bag is created per position before the parallel loop, so worker threads only add
			// to existing bags. Indexing a missing key would throw instead of creating one.
			var results = new ConcurrentDictionary<int, ConcurrentBag<TargetLABResult>>();
			results.TryAdd(-5, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(-4, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(-3, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(-2, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(-1, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(1, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(2, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(3, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(4, new ConcurrentBag<TargetLABResult>());
			results.TryAdd(5, new ConcurrentBag<TargetLABResult>());
			// The candidates are scanned in parallel. The CIEDE2000 deltas are computed once per
			// candidate and then tested against all ten boxes.
			Parallel.ForEach(similarColorsByHue, item =>
			{
				ColorDifference colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(color.LAB, item.LAB);

				foreach (var direction in directions)
				{
					if(colorDiff.DeltaC <= direction.TargetDeltaC + 20 && colorDiff.DeltaC >= direction.TargetDeltaC)
					{
						if(colorDiff.DeltaL <= direction.TargetDeltaL && colorDiff.DeltaL >= direction.TargetDeltaL - 20)
						{
							var result = new TargetLABResult(item, colorDiff);
							result.TargetLAB.AB.Label = direction.Position.ToString();
							// Distance is the Euclidean distance from the box's target point in
							// (ΔH, ΔC, ΔL). For example, ΔH 3, ΔC 25 and ΔL −35 in position 2 give
							// √(9+25+25) ≈ 7.68.
							result.Distance = Math.Sqrt((result.Diff.DeltaH - direction.TargetDeltaH) * (result.Diff.DeltaH - direction.TargetDeltaH) +
							(result.Diff.DeltaC - direction.TargetDeltaC) * (result.Diff.DeltaC - direction.TargetDeltaC) +
							(result.Diff.DeltaL - direction.TargetDeltaL) * (result.Diff.DeltaL - direction.TargetDeltaL));
							results[direction.Position].Add(result);
						}
					}
				}
			});
			// seenColors stops one colour from filling two positions. Directions are visited from
			// −5 up to 5, so lower positions claim a shared colour first.
			var seenColors = new List<int>();
			foreach (var direction in directions)
			{
				if (results[direction.Position].Count > 0)
				{
					// ΔH and colour number break ties in distance, so the pick does not depend on
					// the order in which the parallel loop added items, unless all three keys tie.
					var sortedPoints = results[direction.Position].OrderBy(set => set.Distance).ThenBy(set => set.Diff.DeltaH).ThenBy(set => set.Color.ColorNumber);

					var found = sortedPoints.First();
					if (found != null)
					{
						// Only the best entry is tested. If its ΔE is 2 or less, or it is already
						// used, the position stays empty rather than falling back to the next
						// entry.
						if(found.Diff.DeltaE > 2)
						{
							if (!seenColors.Contains(found.Color.ColorID))
							{
								finalCards.Add(found);
								seenColors.Add(found.Color.ColorID);
							}
						}
					}
				}

				// The original is appended right after position −1 is handled, so it sits between
				// the negative and positive positions. It is added even when no other position
				// found a match.
				if (direction.Position == -1)
				{
					//add the original color
					var original = new TargetLABResult(color, new ColorDifference());
					original.TargetLAB.AB.Label = "0";
					finalCards.Add(original);
				}
			}
			return finalCards;
		}


		/// <summary>
		/// If the colour number contains "DRAREBEX", the fixed seven-card stripe is tried first.
		/// Otherwise the cards are built from lightness bands. The differences on the returned
		/// cards are always empty.
		/// </summary>
		public static List<TargetLABResult> GetMonochromaticStripeCard(List<Color> allColors, string matchRegex, Color color)
		{
			var finalCards = new List<TargetLABResult>();
			var final = new List<Color>();

			var reg = new Regex(matchRegex);

			// Contains is an ordinal, case-sensitive test, so a number with the prefix in another
			// case takes the lightness-band path.
			if (color.ColorNumber.Contains("DRAREBEX"))
			{
				final = GetStripeColors(allColors, matchRegex, color);
			}
			else
			{
				final = GetColors(allColors, matchRegex, color);
			}


			finalCards = final.Select(x => new TargetLABResult(x, new ColorDifference())).ToList();

			return finalCards;

		}


		/// <summary>
		/// Collects catalogue colours that share the colour's card id (its first 12 characters),
		/// ordered by the text from index 13 onward. The stripe is used only if exactly 7 such
		/// colours exist; otherwise it falls back to GetColors. Substring throws for numbers
		/// shorter than 13 characters.
		/// </summary>
		public static List<Color> GetStripeColors(List<Color> allColors, string matchRegex, Color color)
		{
			var stripeColorRegex = new Regex(matchRegex);

			var final = allColors.Select(color2 => new
			{
				color2 = color2,
				matches = stripeColorRegex.Matches(color2.ColorNumber)
			}).Where(a => a.matches.Count > 0 && a.color2.ColorNumber.StartsWith(color.ColorNumber.Substring(0,12), StringComparison.InvariantCultureIgnoreCase)).OrderBy(a => a.color2.ColorNumber.Substring(13)).Select(a => a.color2).ToList();

			if(final.Count == 7)
			{
				return final;
			}
			else
			{
				return GetColors(allColors, matchRegex, color);
			}
		}

		/// <summary>
		/// Builds up to seven cards by lightness. The L range of all matching colours is split into
		/// seven bands, and the colour is placed in its own band's slot. Every other slot gets a
		/// target with the same a/b and the same offset inside its band, and takes the nearest
		/// unclaimed catalogue colour whose ΔE from that target is above 2. If no colours match the
		/// regex, First() throws.
		/// </summary>
		public static List<Color> GetColors(List<Color> allColors, string matchRegex, Color color)
		{
			// The dictionary is keyed by ColorID, so no colour appears twice in the result.
			var finalColors = new Dictionary<int, Color>();

			var stripeColorRegex = new Regex(matchRegex);

			var matchingOutColors = allColors.Select(color2 => new
			{
				color2 = color2,
				matches = stripeColorRegex.Matches(color2.ColorNumber)
			}).Where(a => a.matches.Count > 0).OrderBy(a => a.color2.ColorNumber).Select(a => a.color2).ToList();


			var largestL = matchingOutColors.OrderByDescending(x => x.LAB.L).First().LAB.L;
			var smallestL = matchingOutColors.OrderBy(x => x.LAB.L).First().LAB.L;
			// Worked example: an L range of 20..90 gives scaleRange 10. A colour at L 47 fails the
			// bands starting at 20 and 30 and matches the band starting at 40, so scaledOldValue
			// is 2 and scaledValue is 7. Slot 6 then targets L 20+7+60 = 87 and slot 0 targets L
			// 27.
			var scaleRange = (largestL - smallestL) / 7;
			var scaledValue = 0.0;

			var scaledOldValue = 0;
			var scaledTotal = smallestL;
			// If every matching colour has the same L, scaleRange is 0 and the loop is skipped,
			// leaving the colour in slot 0. If the colour's L lies above the catalogue range, the
			// counter runs past 6, no slot equals it, and the colour itself is not added.
			while (scaledTotal < largestL)
			{
				if (color.LAB.L >= scaledTotal && color.LAB.L <= scaledTotal + scaleRange)
				{
					scaledValue = color.LAB.L - scaledTotal;
					break;
				}
				else
				{
					scaledOldValue++;
				}
				scaledTotal += scaleRange;
			}

			var newLScaled = 0.0;
			// Slots are filled from 6 down to 0, so higher-L slots claim contested catalogue
			// colours first.
			for (int index = 6; index >= 0; index--)
			{
				if (index == scaledOldValue)
				{
					if (color != null)
					{
						finalColors[color.ColorID] = color;
					}
				}
				else
				{
					newLScaled = smallestL + scaledValue + (index * scaleRange);
					var newLab = new LAB(newLScaled, color.LAB.A, color.LAB.B);
					ConcurrentStack<TargetLABResult> myColors = new ConcurrentStack<TargetLABResult>();
					// Candidates are pushed onto a concurrent stack from parallel workers. The
					// colour itself is excluded, and so is anything within ΔE 2 of the slot
					// target.
					matchingOutColors.AsParallel().Where(x => x != null).ForAll((x) =>
					{
						ColorDifference colorDiff = null;
						if (x.ColorID != color.ColorID)
						{
							colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(newLab, x.LAB);
							if (colorDiff?.DeltaE > 2)
								myColors.Push(new TargetLABResult(x, colorDiff));
						}
					});

					if (myColors.Count > 0)
					{
						// Candidates are sorted by ΔE, but the stack's input order comes from the
						// parallel loop, so equal-ΔE ties may resolve differently between runs.
						var small = myColors.OrderBy(x => x.Diff.DeltaE).ToList();
						// The slot takes the first candidate not already chosen. If every
						// candidate is taken, the slot stays empty and the result has fewer than
						// seven colours.
						foreach (var item in small)
						{
							if (!finalColors.ContainsKey(item.Color.ColorID))
							{
								finalColors.Add(item.Color.ColorID, item.Color);
								break;
							}
						}
					}
				}
			}

			var final = finalColors.Values.ToList();

			return final;
		}

		/// <summary>
		/// Finds similar colours around a set of target points. There is one lighter and one darker
		/// target at the same a/b, plus one target per hue direction spaced degreesBetweenColors
		/// apart at the same L. Each target then gathers candidates within ±10° of its own hue,
		/// excluding the colour. Finally each target keeps its nearest colour not already taken by
		/// another target.
		/// </summary>
		public static List<TargetLABResult> GetSimilar(List<Color> allColors, string filterOutRegex, double hueShift, Color color, double degreesBetweenColors)
		{
			var targetLAB = color.LAB;
			var currentLAB = new ConcurrentBag<Color>();
			var combos = new List<TargetLABResult>();
			var itemsToConsider = new ConcurrentDictionary<TargetLAB, ConcurrentBag<TargetLABResult>>();
			var allSimilarAB1 = new AB() { A = targetLAB.A, B = targetLAB.B };
			bool itemFound = false;
			// Lighter target: L is scaled up by 10%, 15%, … 100% until ΔE reaches 2. For example,
			// L 50 tries 55 first. If no step reaches ΔE 2, the 100% point is added anyway.
			for (int i = 10; i <= 100; i += 5)
			{
				var allSimilarAB1Lighter = new AB() { A = targetLAB.A, B = targetLAB.B, Label = "Lighter" };
				var allSimilarLab1Lighter = new LAB(targetLAB.L * (1 + (i / 100.0)), allSimilarAB1Lighter.A, allSimilarAB1Lighter.B);
				var diffLighter = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, allSimilarLab1Lighter);
				if (diffLighter.DeltaE >= 2)
				{
					itemFound = true;
					itemsToConsider.TryAdd(new TargetLAB(allSimilarLab1Lighter, allSimilarAB1Lighter), new ConcurrentBag<TargetLABResult>());
					break;
				}
				else
				{
					if (itemFound == false && i == 100)
						itemsToConsider.TryAdd(new TargetLAB(allSimilarLab1Lighter, allSimilarAB1Lighter), new ConcurrentBag<TargetLABResult>());
				}
			}

			for (int i = 10; i <= 100; i += 5)
			{
				var allSimilarAB1Darker = new AB() { A = targetLAB.A, B = targetLAB.B, Label = "Darker" };
				// Darker target: L is scaled by (1 − i/100), so the last step reaches L 0. As
				// above, the 100% point is kept if no step reaches ΔE 2.
				var allSimilarLab1Darker = new LAB(targetLAB.L * (1 - (i / 100.0)), allSimilarAB1Darker.A, allSimilarAB1Darker.B);
				var diffDarker = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, allSimilarLab1Darker);
				if (diffDarker.DeltaE >= 2)
				{
					itemFound = true;
					itemsToConsider.TryAdd(new TargetLAB(allSimilarLab1Darker, allSimilarAB1Darker), new ConcurrentBag<TargetLABResult>());
					break;
				}
				else
				{
					if (itemFound == false && i == 100)
						itemsToConsider.TryAdd(new TargetLAB(allSimilarLab1Darker, allSimilarAB1Darker), new ConcurrentBag<TargetLABResult>());
				}
			}

			var degrees = new List<double>();
			// degreesBetweenColors must be positive; zero keeps i at 0 forever. For example, 45
			// gives directions 0, 45, … 315, which is eight hue targets.
			for (double i = 0; i < 360; i = i + degreesBetweenColors)
			{
				degrees.Add(i);
			}

			// For each direction, step sizes 10..100 are passed to ShiftPoint until ΔE reaches 3,
			// or the last step is kept. The key keeps the colour's own a/b with the degree as its
			// label, while its LAB holds the shifted point.
			Parallel.ForEach(degrees, degree =>
			{
				itemFound = false;
				for (int i = 10; i <= 100; i += 5)
				{
					var allSimilarAB2 = allSimilarAB1.ShiftPoint(degree, i);
					var allSimilarLab2 = new LAB(targetLAB.L, allSimilarAB2.A, allSimilarAB2.B);

					var diff = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, allSimilarLab2);
					if (diff.DeltaE >= 3)
					{
						itemFound = true;
						itemsToConsider.TryAdd(new TargetLAB(allSimilarLab2, new AB() { A = targetLAB.A, B = targetLAB.B, Label = degree.ToString() }), new ConcurrentBag<TargetLABResult>());
						return;
					}
					else
					{
						if (itemFound == false && i == 100)
							itemsToConsider.TryAdd(new TargetLAB(allSimilarLab2, new AB() { A = targetLAB.A, B = targetLAB.B, Label = degree.ToString() }), new ConcurrentBag<TargetLABResult>());
					}
				}
			});


			// Targets with a different L rank candidates by ΔE alone. Same-L hue targets combine
			// ΔE with the a/b distance given by DistanceTo. For a colour at L 0, the lighter and
			// darker targets also stay at L 0, so they take the combined branch.
			Parallel.ForEach(itemsToConsider.Keys, key =>
			{
				var closeColors = GetSimilarColorsByHue(allColors, filterOutRegex, 10, key.LAB, true, new List<int>() { color.ColorID });

					if (key.LAB.L != targetLAB.L)
					{
						Parallel.ForEach(closeColors, item =>
						{
							var diff = ColorMathHelpers.CalculateCIE2000Deltas(key.LAB, item.LAB);
							if (diff.DeltaE > 0)
							{
								var o = new TargetLABResult(item, diff, key);
								o.Distance = diff.DeltaE;
								itemsToConsider[key].Add(o);
							}
						});
					}
					else
					{
						Parallel.ForEach(closeColors, item =>
						{
							var point = new AB() { A = item.LAB.A, B = item.LAB.B };
							var diff = ColorMathHelpers.CalculateCIE2000Deltas(key.LAB, item.LAB);
							if (diff.DeltaE > 0)
							{
								var o = new TargetLABResult(item, diff, key);
								var dist = point.DistanceTo(allSimilarAB1, key.AB);
								// The combined distance is √(ΔE² + dist²); for example, ΔE 3 and
								// dist 4 give 5.
								o.Distance = Math.Sqrt((diff.DeltaE * diff.DeltaE) + (dist * dist));
								itemsToConsider[key].Add(o);
							}
						});
					}
				
			});

			// Enumeration order of a ConcurrentDictionary is not specified. Because the first
			// target to reach a colour claims it, which target wins a contested colour can vary.
			var seenColors = new List<int>();
			foreach (var key in itemsToConsider.Keys)
			{
				var colors = itemsToConsider[key];

				var sortedColors = colors.OrderBy(x => x.Distance).ToList();

				if(sortedColors !=  null && sortedColors.Count > 0)
				{
					foreach (var col in sortedColors)
					{
						if (!seenColors.Contains(col.Color.ColorID))
						{
							combos.Add(col);
							seenColors.Add(col.Color.ColorID);
							break;
						}
					}
				}
				
			}

			return combos;
		}

		/// <summary>
		/// Finds golden-triangle harmonies. Two point chains, rotated −36° and +36°, are paired
		/// index by index, and points outside the ±128 a/b square are dropped. Each point becomes
		/// one or two LAB targets through SetLightness, and each target takes its nearest catalogue
		/// colour via GetLowestDeltaE. A four-argument call binds to this overload, not the
		/// cancellable one, because C# prefers the candidate that needs no omitted optional
		/// parameters.
		/// </summary>
		public static List<TargetLABResult> GetCombinations(List<Color> allColors, string filterOutRegex, double hueShift, Color color)
		{

			try
			{
				//baseline to create complentary, triad, analogous colors
				var aPoint = new AB();
				var cPoint = new AB();
				cPoint.A = color.LAB.A;
				cPoint.B = color.LAB.B;
				aPoint.A = cPoint.A * -1;
				aPoint.B = cPoint.B * -1;
				cPoint.Label = "C";
				aPoint.Label = "A";

				var spiral1 = GetGoldenTrainaglePoints(-36, color.LAB);
				var spiral2 = GetGoldenTrainaglePoints(36, color.LAB);
				var allPoints = new List<AB>();
				// Both chains come from the same builder with identical labels and LFactors, so
				// every pair passes the label test. finalLFactor ends at 5 (point H) even when H
				// itself is out of range, and becomes the step count for SetLightness.
				double finalLFactor = int.MinValue;

				if(spiral1.Count == spiral2.Count)
				{
					for (int i = 0; i <= spiral1.Count - 1; i++)
					{
						var item = spiral1[i];
						var item2 = spiral2[i];

						// Point A is the reflection of the colour through the origin in both
						// chains, so the equality test drops its second copy. D is built from A, C
						// and |BC|, which equals |CA|/φ in both chains, so D is the same point in
						// both and its second copy is skipped explicitly.
						if(item.Label == item2.Label && item.LFactor == item2.LFactor)
						{
							finalLFactor = Math.Max(finalLFactor, item.LFactor);
							if (item.A <= 128 && item.A >= -128)
							{
								if (item.B <= 128 && item.B >= -128)
								{
									allPoints.Add(item);
								}
							}
							if(item.Label != "D")
							{
								if(item.A != item2.A || item.B != item2.B)
								{
									if (item2.A <= 128 && item2.A >= -128)
									{
										if (item2.B <= 128 && item2.B >= -128)
										{
											allPoints.Add(item2);
										}
									}
								}
							}
						}
					}
				}

				var allTargets = new List<TargetLAB>();
				foreach (var aPoint2 in allPoints)
				{
					// Points with LFactor 0 keep the colour's L. Every other point yields two
					// targets, one darker and one lighter. For example, L 40 with steps 5 and
					// LFactor 2 gives 40 − 8·2 = 24 and 40 + 12·2 = 64. LFactor −3 gives 40 − 8·3
					// = 16 first, then 40 + 12·3 = 76.
					if(aPoint2.LFactor == 0)
					{
						var labPoint = SetLightness(color.LAB, aPoint2, color.LAB.L, 0, false);
						if(labPoint != null)
							allTargets.Add(labPoint);
					}
					else
					{
						var reverseL = aPoint2.LFactor > 0 ? true : false;
						var labPoint1 = SetLightness(color.LAB, aPoint2, color.LAB.L, finalLFactor, reverseL);
						if(labPoint1 != null)
							allTargets.Add(labPoint1);

						reverseL = aPoint2.LFactor > 0 ? false : true;
						var labPoint2 = SetLightness(color.LAB, aPoint2, color.LAB.L, finalLFactor, reverseL);
						if (labPoint2 != null)
							allTargets.Add(labPoint2);
					}
				}
				var finalSimilarColors = new List<TargetLABResult>();
				foreach(var target in allTargets)
				{
					// The colour itself is skipped, and the search window is ±hueShift around the
					// target's hue.
					var deltaE = GetLowestDeltaE(allColors, filterOutRegex, target.LAB, hueShift, new List<int>() { color.ColorID }, target.AB.Label);

					// "A" gets the largest distance so the descending sort at the end puts it
					// first.
					if(target.AB.Label == "A") //the diff will be zero, but need to push the item to the input now.
					{
						deltaE.Distance = Double.MaxValue;

					}
					else
					{
						// SetLightness builds the target LAB from the point's own a/b, so both
						// forms give the a/b Euclidean distance between colour and target. For
						// example, colour (20,30) and target (−10,10) give √(900+400) ≈ 36.06.
						deltaE.Distance = Math.Sqrt(((color.LAB.A - target.AB.A) * (color.LAB.A - target.LAB.A)) + ((color.LAB.B - target.LAB.B) * (color.LAB.B - target.LAB.B)));

					}

					// A target is dropped if it lies within ΔE 1 of a colour already accepted. The
					// comparison is with the chosen catalogue colours, not with earlier targets.
					var skip = false;
					foreach (var item in finalSimilarColors)
					{
						var diff = ColorMathHelpers.CalculateCIE2000Deltas(target.LAB, item.Color.LAB);
						if(diff.DeltaE < 1)
						{
							skip = true;
							break;
						}
					}

					if(!skip)
					{
						// A match is kept only if the nearest catalogue colour is within ΔE 10 of
						// its target.
						if (deltaE.Diff.DeltaE <= 10)
						{
							finalSimilarColors.Add(deltaE);
						}
					}

				}

				var final = finalSimilarColors.OrderByDescending(x => x.Distance).ToList();


				return final;

			}
			catch (Exception ex)
			{

				throw ex;
			}
		}

		/// <summary>
		/// Follows the same steps as the overload above, with three differences. The token is
		/// checked inside each loop, and a cancellation throws OperationCanceledException, which
		/// the catch rethrows. A target is skipped when it lies within ΔE 10 of an earlier target
		/// (IsCloseToExistingColors). There is no check against already accepted colours.
		/// </summary>
		public static List<TargetLABResult> GetCombinations(List<Color> allColors, string filterOutRegex, double hueShift, Color color, CancellationToken token = default)
		{

			try
			{
				//baseline to create complentary, triad, analogous colors
				var aPoint = new AB();
				var cPoint = new AB();
				cPoint.A = color.LAB.A;
				cPoint.B = color.LAB.B;
				aPoint.A = cPoint.A * -1;
				aPoint.B = cPoint.B * -1;
				cPoint.Label = "C";
				aPoint.Label = "A";

				var spiral1 = GetGoldenTrainaglePoints(-36, color.LAB);
				var spiral2 = GetGoldenTrainaglePoints(36, color.LAB);
				var allPoints = new List<AB>();
				double finalLFactor = int.MinValue;

				if (spiral1.Count == spiral2.Count)
				{
					for (int i = 0; i <= spiral1.Count - 1; i++)
					{
						if (token.IsCancellationRequested) token.ThrowIfCancellationRequested();
						var item = spiral1[i];
						var item2 = spiral2[i];

						if (item.Label == item2.Label && item.LFactor == item2.LFactor)
						{
							finalLFactor = Math.Max(finalLFactor, item.LFactor);
							if (item.A <= 128 && item.A >= -128)
							{
								if (item.B <= 128 && item.B >= -128)
								{
									allPoints.Add(item);
								}
							}
							if (item.Label != "D")
							{
								if (item.A != item2.A || item.B != item2.B)
								{
									if (item2.A <= 128 && item2.A >= -128)
									{
										if (item2.B <= 128 && item2.B >= -128)
										{
											allPoints.Add(item2);
										}
									}
								}
							}
						}
					}
				}

				var allTargets = new List<TargetLAB>();
				foreach (var aPoint2 in allPoints)
				{
					if (token.IsCancellationRequested) token.ThrowIfCancellationRequested();
					if (aPoint2.LFactor == 0)
					{
						var labPoint = SetLightness(color.LAB, aPoint2, color.LAB.L, 0, false);
						if (labPoint != null && !IsCloseToExistingColors(allTargets, labPoint))
							allTargets.Add(labPoint);
					}
					else
					{
						var reverseL = aPoint2.LFactor > 0 ? true : false;
						var labPoint1 = SetLightness(color.LAB, aPoint2, color.LAB.L, finalLFactor, reverseL);
						if (labPoint1 != null && !IsCloseToExistingColors(allTargets, labPoint1))
							allTargets.Add(labPoint1);

						reverseL = aPoint2.LFactor > 0 ? false : true;
						var labPoint2 = SetLightness(color.LAB, aPoint2, color.LAB.L, finalLFactor, reverseL);
						if (labPoint2 != null && !IsCloseToExistingColors(allTargets, labPoint2))
							allTargets.Add(labPoint2);
					}
				}
				var finalSimilarColors = new List<TargetLABResult>();
				foreach (var target in allTargets)
				{
					if (token.IsCancellationRequested) token.ThrowIfCancellationRequested();
					var deltaE = GetLowestDeltaE(allColors, filterOutRegex, target.LAB, hueShift, new List<int>() { color.ColorID }, target.AB.Label);

					// The lifted comparison is false when GetLowestDeltaE returns null, so targets
					// without candidates are skipped instead of throwing. Distance is set only on
					// accepted results.
					if (deltaE?.Diff.DeltaE <= 10)
					{
						if (target.AB.Label == "A") //the diff will be zero, but need to push the item to the input now.
						{
							deltaE.Distance = double.MaxValue;
						}
						else
						{
							deltaE.Distance = Math.Sqrt(((color.LAB.A - target.AB.A) * (color.LAB.A - target.LAB.A)) + ((color.LAB.B - target.LAB.B) * (color.LAB.B - target.LAB.B)));
						}
						finalSimilarColors.Add(deltaE);
					}

				}

				var final = finalSimilarColors.OrderByDescending(x => x.Distance).ToList();


				return final;

			}
			catch (Exception ex)
			{
				throw ex;

			}
		}

		/// <summary>
		/// Uses a single chain at 36° from MakeGoldenSpirals, which makes one target per in-range
		/// point. D–H lie lighter and A1–A5 darker, and A and B keep the colour's L. The dedup and
		/// ΔE 10 rules match the first GetCombinations. The result stays in chain order, unsorted,
		/// and any exception, including a target with no candidates, yields an empty list.
		/// </summary>
		public static List<TargetLABResult> GetGoldenTriangleSpirals2(List<Color> allColors, string filterOutRegex, double hueShift, Color color)
		{
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();

				var spirals = MakeGoldenSpirals(36, false, color);

				foreach (var spiral in spirals)
				{
					var deltaE = GetLowestDeltaE(allColors, filterOutRegex, spiral.LAB, hueShift, new List<int>() { color.ColorID }, spiral.AB.Label);

					if (spiral.AB.Label == "A") //the diff will be zero, but need to push the item to the input now.
					{
						deltaE.Distance = Double.MaxValue;
					

					}
					else
					{
						deltaE.Distance = Math.Sqrt(((color.LAB.A - spiral.AB.A) * (color.LAB.A - spiral.LAB.A)) + ((color.LAB.B - spiral.LAB.B) * (color.LAB.B - spiral.LAB.B)));

					}

					var skip = false;
					foreach (var item in finalSimilarColors)
					{
						var diff = ColorMathHelpers.CalculateCIE2000Deltas(spiral.LAB, item.Color.LAB);
						if(diff.DeltaE < 1)
						{
							skip = true;
							break;
						}
					}

					if(!skip)
					{
						if (deltaE.Diff.DeltaE <= 10)
						{
							finalSimilarColors.Add(deltaE);
						}
					}

				}

				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		/// <summary>
		/// Picks two companion cards from the same stripe card by the colour's position digit.
		/// Positions 1 and 2 map to 5 and 7, positions 3 and 4 map to 6 and 7, positions 5 and 6
		/// map to 3 and 1, and position 7 maps to 2 and 1. Other digits leave both null and return
		/// an empty list, and a non-digit last character throws inside the try and also returns
		/// empty.
		/// </summary>
		public static List<TargetLABResult> GetStripeCardCombinations(List<Color> allColors, Color color)
		{
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();
				Color item1 = null;
				Color item2 = null;
				var colorToUse = color;

				if (Regex.IsMatch(colorToUse.ColorNumber, _DRAREBEXHarmonyColorNumRegEx))
				{
					//figure out the closest vock
					var closestVoc = GetClosestVOCColor(allColors, color);
					// When no pattern-matching colour lies within ±15°, GetClosestVOCColor returns
					// a result with a null colour. The next dereference then throws, and the catch
					// returns an empty list.
					colorToUse = closestVoc.Color;
				}

				int colorNum = Convert.ToInt32(colorToUse.ColorNumber.Last().ToString());
				switch (colorNum)
				{
					case 1:
						item1 = GetStripeCardColor(5, colorToUse, allColors);
						item2 = GetStripeCardColor(7, colorToUse, allColors);
						break;

					case 2:
						item1 = GetStripeCardColor(5, colorToUse, allColors);
						item2 = GetStripeCardColor(7, colorToUse, allColors);
						break;

					case 3:
						item1 = GetStripeCardColor(6, colorToUse, allColors);
						item2 = GetStripeCardColor(7, colorToUse, allColors);
						break;

					case 4:
						item1 = GetStripeCardColor(6, colorToUse, allColors);
						item2 = GetStripeCardColor(7, colorToUse, allColors);
						break;

					case 5:
						item1 = GetStripeCardColor(3, colorToUse, allColors);
						item2 = GetStripeCardColor(1, colorToUse, allColors);
						break;

					case 6:
						item1 = GetStripeCardColor(3, colorToUse, allColors);
						item2 = GetStripeCardColor(1, colorToUse, allColors);
						break;

					case 7:
						item1 = GetStripeCardColor(2, colorToUse, allColors);
						item2 = GetStripeCardColor(1, colorToUse, allColors);
						break;
				}

				if (item1 != null)
				{
					finalSimilarColors.Add(new TargetLABResult(item1, new ColorDifference()));
				}
				if (item2 != null)
				{
					finalSimilarColors.Add(new TargetLABResult(item2, new ColorDifference()));
				}

				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		public static List<TargetLABResult> GetOppositeFandeck(List<Color> allColors, Color color)
        {
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();

				var colorToUse = color;

				if (Regex.IsMatch(colorToUse.ColorNumber, _DRAREBEXHarmonyColorNumRegEx))
				{
					//figure out the closest vock
					var closestVoc = GetClosestVOCColor(allColors, color);
					colorToUse = closestVoc.Color;
				}

				// The opposite target is the a/b point rotated 180°. The fandeck search keeps only
				// catalogue numbers ending in the same character as colorToUse, within ±15° of the
				// target hue. The neighbour is the opposite match rotated a further −30°, searched
				// the same way. If no opposite is found, opposite.Color throws and the catch
				// returns an empty list.
				var oppositeHue = GetNewColor(180, colorToUse);

				var opposite = GetLowestDeltaE(allColors, _PPGVOCColorNumRegEx, oppositeHue, 15, new List<int>(), String.Empty, colorToUse.ColorNumber);

				var oppositeNeighborHue = GetNewColor(-30, opposite.Color);

				var oppositeNeighbor = GetLowestDeltaE(allColors, _PPGVOCColorNumRegEx, oppositeNeighborHue, 15, new List<int>(), String.Empty, colorToUse.ColorNumber);

				if (opposite != null)
				{
					finalSimilarColors.Add(opposite);
				}
				if (oppositeNeighbor != null)
				{
					finalSimilarColors.Add(oppositeNeighbor);
				}
				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		/// <summary>
		/// Works like GetOppositeFandeck but uses the caller's regex and hueShift, with no fandeck
		/// or skip filter, so the colour itself may be returned as a match.
		/// </summary>
		public static List<TargetLABResult> GetOpposite(List<Color> allColors, string filterOutRegex, double hueShift, Color color)
		{
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();

				var oppositeHue = GetNewColor(180, color);

				var opposite = GetLowestDeltaE(allColors, filterOutRegex, oppositeHue, hueShift, new List<int>(), String.Empty);

				var oppositeNeighborHue = GetNewColor(-30, opposite.Color);

				var oppositeNeighbor = GetLowestDeltaE(allColors, filterOutRegex, oppositeNeighborHue, hueShift, new List<int>(), String.Empty);

				if (opposite != null)
				{
					finalSimilarColors.Add(opposite);
				}
				if (oppositeNeighbor != null)
				{
					finalSimilarColors.Add(oppositeNeighbor);
				}
				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		/// <summary>
		/// Triadic targets are the a/b point rotated +120° and −120°. Each takes the nearest match
		/// from the regex and hue window.
		/// </summary>
		public static List<TargetLABResult> GetTriadic(List<Color> allColors, string filterOutRegex, double hueShift, Color color)
		{
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();

				var twoOutHue = GetNewColor(120, color);

				var twoOut = GetLowestDeltaE(allColors, filterOutRegex, twoOutHue, hueShift, new List<int>(), String.Empty);


				var twoBackHue = GetNewColor(-120, color);

				var twoBack = GetLowestDeltaE(allColors, filterOutRegex,  twoBackHue, hueShift, new List<int>(), String.Empty);

				if (twoOut != null)
				{
					finalSimilarColors.Add(twoOut);
				}
				if (twoBack != null)
				{
					finalSimilarColors.Add(twoBack);
				}

				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		/// <summary>
		/// Neighbour targets are the a/b point rotated −30° and +30°, with the same nearest-match
		/// search as GetTriadic.
		/// </summary>
		public static List<TargetLABResult> GetNeighbor(List<Color> allColors, string filterOutRegex, double hueShift, Color color)
		{
			try
			{
				var finalSimilarColors = new List<TargetLABResult>();

				var oneOutHue = GetNewColor(-30, color);

				var oneOut = GetLowestDeltaE(allColors, filterOutRegex, oneOutHue, hueShift, new List<int>(), String.Empty);


				var oneBackHue = GetNewColor(30, color);

				var oneBack = GetLowestDeltaE(allColors, filterOutRegex, oneBackHue, hueShift, new List<int>(), String.Empty);

				if (oneOut != null)
				{
					finalSimilarColors.Add(oneOut);
				}
				if (oneBack != null)
				{
					finalSimilarColors.Add(oneBack);
				}

				return finalSimilarColors;
			}
			catch
			{
				return new List<TargetLABResult>();
			}
		}

		/// <summary>
		/// Rotates (a, b) about the origin and keeps L and chroma. outH holds the new a and outL
		/// the new b. A positive angle lowers the hue: for example, (10, 0) rotated by 90 becomes
		/// (0, −10), moving the hue from 0° to 270°.
		/// </summary>
		private static LAB GetNewColor(double angleChange, Color colorToShift)
		{

			double outH;
			double outL;
			double angle = 3.1415926535897931 * angleChange / 180;

			outH = colorToShift.LAB.A * Math.Cos(angle) + colorToShift.LAB.B * Math.Sin(angle);
			outL = -1 * colorToShift.LAB.A * Math.Sin(angle) + colorToShift.LAB.B * Math.Cos(angle);

			return new LAB(colorToShift.LAB.L, outH, outL);
		}

		/// <summary>
		/// Returns the catalogue colour with the lowest ΔE among pattern-matching colours within
		/// ±15° of hue, excluding the colour itself. With no candidates it still returns a result
		/// object, but its colour and diff are null.
		/// </summary>
		private static TargetLABResult GetClosestVOCColor(List<Color> allColors, Color color)
		{
			var colorsToCheck = GetSimilarColorsByHue(allColors, _PPGVOCColorNumRegEx, 15, color.LAB, true, new List<int>() { color.ColorID });
			var distance = double.MaxValue;
			ColorDifference finalDiff = null;
			Color finalColor = null;
			foreach (var item in colorsToCheck)
			{
				var colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(color.LAB, item.LAB);
				if (colorDiff.DeltaE < distance)
				{
					distance = colorDiff.DeltaE;
					finalColor = item;
					finalDiff = colorDiff;
				}

			}
			var targetLabResult = new TargetLABResult(finalColor, finalDiff);
			return targetLabResult;
		}

		/// <summary>
		/// The stripe card number is the card id (the first 12 characters) plus "-" plus the position. First()
		/// throws if that card is not in the catalogue. Numbers that do not match the VOC pattern
		/// return the colour unchanged.
		/// </summary>
		private static Color GetStripeCardColor(int positionToGet, Color color, List<Color> allColors)
		{
			if (Regex.IsMatch(color.ColorNumber, _PPGVOCColorNumRegEx))
			{
				var newColorNumber = $"{color.ColorNumber.Substring(0, 12)}" + "-" + $"{positionToGet.ToString()}";
				var newColor = allColors.Where(x => x.ColorNumber == newColorNumber).First();
				return newColor;
			}
			else
				return color;
		}

		/// <summary>
		/// Returns the lowest-ΔE colour near targetLAB. A non-empty colorNumber switches to the
		/// fandeck search, which ignores colorIdsToSkip. With no candidates it returns null; the
		/// cancellable GetCombinations skips such a target, the other callers throw.
		/// </summary>
		private static TargetLABResult GetLowestDeltaE(List<Color> allColors, string filterOutRegex, LAB targetLAB, double hueShift, List<int> colorIdsToSkip, string label, string colorNumber = "")
		{
			var colorSearch = new List<Color>();
			if (!String.IsNullOrEmpty(colorNumber))
			{
				colorSearch = GetSimilarColorsByFandeck(allColors, filterOutRegex, hueShift, targetLAB, true, colorNumber);
			}
			else
			{
				colorSearch = GetSimilarColorsByHue(allColors, filterOutRegex, hueShift, targetLAB, true, colorIdsToSkip);
			}

			var distance = double.MaxValue;
			ColorDifference finalDiff = null;
			Color finalColor = null;
			// Strict < keeps the first of equal-ΔE candidates. Candidate lists are sorted by
			// ColorNumber, so ties go to the lowest number.
			foreach (var item in colorSearch)
			{
				var colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, item.LAB);
				if(colorDiff.DeltaE < distance)
				{
					distance = colorDiff.DeltaE;
					finalColor = item;
					finalDiff = colorDiff;
				}

			}
			if (finalColor == null)
				return null;
			var targetLabResult = new TargetLABResult(finalColor, finalDiff);
			targetLabResult.TargetLAB.AB.Label = label;
			return targetLabResult;
		}

		/// <summary>
		/// Moves L away from currentL in proportion to point.LFactor out of steps. For a positive
		/// LFactor, reverseL darkens toward 0; for a negative one, reverseL lightens toward 100.
		/// When |LFactor| equals steps, L lands exactly on 0 or 100. steps is 0 only with LFactor
		/// 0, where neither branch divides. The target is returned only if it differs from
		/// targetLAB by ΔE above 1, unless the point is "A".
		/// </summary>
		private static TargetLAB SetLightness(LAB targetLAB, AB point, double currentL, double steps, bool reverseL)
		{
			
			var calculatedL = currentL;
			if (point.LFactor > 0)
			{
				if (reverseL)
				{
					var diff = (calculatedL - 0) / steps;
					calculatedL = calculatedL - (diff * point.LFactor);
				}
				else
				{
					var diff = (100 - calculatedL) / steps;
					calculatedL = calculatedL + (diff * point.LFactor);
				}
			}

			if (point.LFactor < 0)
			{
				if (reverseL)
				{
					var diff = (100 - calculatedL) / steps;
					calculatedL = calculatedL + (diff * point.LFactor * -1);
				}
				else
				{
					var diff = (calculatedL - 0) / steps;
					calculatedL = calculatedL + (diff * point.LFactor);
				}
			}
			var tempLab = new LAB(calculatedL, point.A, point.B);

			var colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, tempLab);
			if (colorDiff.DeltaE > 1 || point.Label == "A")
			{
				return new TargetLAB(tempLab, point);
			}
			return null;
		}

		private static List<TargetLAB> MakeGoldenSpirals(int degrees, bool reverseL, Color color)
		{
			var allPoints = GetGoldenTrainaglePoints(degrees, color.LAB);
			// The step count is the largest LFactor (5, point H), as in GetCombinations.
			var stepCounter = allPoints.Max(point => point.LFactor);
			var newPoints = new List<TargetLAB>();
			foreach (var point in allPoints)
			{
				// Points outside the ±128 a/b square are skipped before any lightness is computed.
				// The lightness steps below mirror SetLightness, with stepCounter as the step
				// count.
				if (point.A <= 128 && point.A >= -128)
				{
					if (point.B <= 128 && point.B >= -128)
					{
						var calculatedL = color.LAB.L;
						if (point.LFactor > 0)
						{
							if (reverseL)
							{
								var diff = (calculatedL - 0) / stepCounter;
								calculatedL = calculatedL - (diff * point.LFactor);
							}
							else
							{
								var diff = (100 - calculatedL) / stepCounter;
								calculatedL = calculatedL + (diff * point.LFactor);
							}
						}

						if (point.LFactor < 0)
						{
							if (reverseL)
							{
								var diff = (100 - calculatedL) / stepCounter;
								calculatedL = calculatedL + (diff * point.LFactor * -1);
							}
							else
							{
								var diff = (calculatedL - 0) / stepCounter;
								calculatedL = calculatedL + (diff * point.LFactor);
							}
						}

						var tempLab = new LAB(calculatedL, point.A, point.B);

						var colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(color.LAB, tempLab);
						if (colorDiff.DeltaE > 1 || point.Label == "A")
						{
							newPoints.Add(new TargetLAB(tempLab, point));
						}
					}
				}
			}
			return newPoints;
		}

		/// <summary>
		/// Builds a twelve-point chain in the a/b plane. A is the colour reflected through the
		/// origin; C is the colour itself and is not added to the list. B comes from
		/// FirstGoldenTriangle. D–H are successive smaller golden triangles with LFactor 1..5, and
		/// A1–A5 are successive bigger ones with LFactor −1..−5. A and B get no LFactor here.
		/// </summary>
		private static List<AB> GetGoldenTrainaglePoints(int degrees, LAB lab)
		{
			var aPoint = new AB();
			var cPoint = new AB();
			cPoint.A = lab.A;
			cPoint.B = lab.B;
			aPoint.A = cPoint.A * -1;
			aPoint.B = cPoint.B * -1;
			cPoint.Label = "C";
			aPoint.Label = "A";

			var allPoints = new List<AB>();
			allPoints.Add(aPoint);
			var pointB = FirstGoldenTriangle(aPoint, cPoint, degrees);
			pointB.Label = "B";

			allPoints.Add(pointB);
			var pointD = MissingPointNextSmallerGoldenTriangle(aPoint, pointB, cPoint);
			pointD.Label = "D";
			pointD.LFactor = 1;
			allPoints.Add(pointD);
			var pointE = MissingPointNextSmallerGoldenTriangle(pointB, cPoint, pointD);
			pointE.Label = "E";
			pointE.LFactor = 2;
			allPoints.Add(pointE);
			var pointF = MissingPointNextSmallerGoldenTriangle(cPoint, pointD, pointE);
			pointF.Label = "F";
			pointF.LFactor = 3;
			allPoints.Add(pointF);
			var pointG = MissingPointNextSmallerGoldenTriangle(pointD, pointE, pointF);
			pointG.Label = "G";
			pointG.LFactor = 4;
			allPoints.Add(pointG);
			var pointH = MissingPointNextSmallerGoldenTriangle(pointE, pointF, pointG);
			pointH.Label = "H";
			pointH.LFactor = 5;
			allPoints.Add(pointH);
			var pointA1 = MissingPointNextBiggerGoldenTriangle(aPoint, pointB, cPoint);
			pointA1.Label = "A1";
			pointA1.LFactor = -1;
			allPoints.Add(pointA1);
			var pointA2 = MissingPointNextBiggerGoldenTriangle(pointA1, aPoint, pointB);
			pointA2.Label = "A2";
			pointA2.LFactor = -2;
			allPoints.Add(pointA2);
			var pointA3 = MissingPointNextBiggerGoldenTriangle(pointA2, pointA1, aPoint);
			pointA3.Label = "A3";
			pointA3.LFactor = -3;
			allPoints.Add(pointA3);
			var pointA4 = MissingPointNextBiggerGoldenTriangle(pointA3, pointA2, pointA1);
			pointA4.Label = "A4";
			pointA4.LFactor = -4;
			allPoints.Add(pointA4);
			var pointA5 = MissingPointNextBiggerGoldenTriangle(pointA4, pointA3, pointA2);
			pointA5.Label = "A5";
			pointA5.LFactor = -5;
			allPoints.Add(pointA5);

			return allPoints;
		}



		/// <summary>
		/// Rotates point2 by degrees about the origin and places the new point on the ray from
		/// point2 toward that rotated point, at distance |point1 point2|/φ. With ±36° and point1 =
		/// −point2, the angle at point2 is 72°, giving a golden triangle. The length check then
		/// passes, rounded to 6 decimals. Other angles throw "NOT Equal Lengths". A neutral colour
		/// with a = b = 0 makes the direction 0/0, and the NaN check also throws.
		/// </summary>
		public static AB FirstGoldenTriangle(AB point1, AB point2, int degrees)
		{
			var theta = Math.PI * degrees / 180;
			var Bay = point2.A * Math.Cos(theta) + point2.B * Math.Sin(theta);
			var Bby = -1 * point2.A * Math.Sin(theta) + point2.B * Math.Cos(theta);
			var aPoint = new AB();
			aPoint.A = Bay;
			aPoint.B = Bby;
			var L1 = point2.DistanceTo(point1);
			var L2 = L1 / _GoldenFactor;
			var dx = DeltaX(point2, aPoint);
			var dy = DeltaY(point2, aPoint);
			aPoint.A = point2.A - L2 * dx;
			aPoint.B = point2.B - L2 * dy;

			var d1 = point2.DistanceTo(point1);
			var d2 = point1.DistanceTo(aPoint);
			var d3 = aPoint.DistanceTo(point2);
			var d4 = d1 / _GoldenFactor;
			if (Math.Round(d1, 6) != Math.Round(d2, 6) || Math.Round(d3, 6) != Math.Round(d4, 6))
				throw new Exception("NOT Equal Lengths");
			return aPoint;
		}

		/// <summary>
		/// Moves point3 toward point1 by |point2 point3|/φ, which spirals inward. The result must
		/// be as far from point2 as point3 is, and |point3 new| must equal |point2 point3|/φ.
		/// Otherwise it throws.
		/// </summary>
		public static AB MissingPointNextSmallerGoldenTriangle(AB point1, AB point2, AB point3)
		{
			var aPoint = new AB();
			var d1 = point2.DistanceTo(point3);
			var d2 = d1 / _GoldenFactor;
			var dx = DeltaX(point3, point1);
			var dy = DeltaY(point3, point1);
			aPoint.A = point3.A - d2 * dx;
			aPoint.B = point3.B - d2 * dy;

			var d3 = point2.DistanceTo(point3);
			var d4 = aPoint.DistanceTo(point2);
			var d5 = point3.DistanceTo(aPoint);
			var d6 = d3 / _GoldenFactor;
			if (Math.Round(d3, 6) != Math.Round(d4, 6) || Math.Round(d5, 6) != Math.Round(d6, 6))
				throw new Exception("NOT Equal Lengths");
			return aPoint;
		}

		/// <summary>
		/// Moves point2 along the line toward point3 by φ·|point1 point2|, which spirals outward.
		/// The new point must be equally far from point1 and point2, and |point1 point2| must equal
		/// |point1 new|/φ. Otherwise it throws.
		/// </summary>
		public static AB MissingPointNextBiggerGoldenTriangle(AB point1, AB point2, AB point3)
		{
			var aPoint = new AB();
			var d1 = point1.DistanceTo(point2);
			var d2 = d1 * _GoldenFactor;
			var dx = DeltaX(point2, point3);
			var dy = DeltaY(point2, point3);
			aPoint.A = point2.A - d2 * dx;
			aPoint.B = point2.B - d2 * dy;

			var d3 = point1.DistanceTo(aPoint);
			var d4 = aPoint.DistanceTo(point2);
			var d5 = point1.DistanceTo(point2);
			var d6 = d3 / _GoldenFactor;
			if (Math.Round(d3, 6) != Math.Round(d4, 6) || Math.Round(d5, 6) != Math.Round(d6, 6))
				throw new Exception("NOT Equal Lengths");
			return aPoint;
		}

		/// <summary>
		/// Returns the x component of the unit vector from B to A. Equal points divide 0 by 0 and
		/// give NaN.
		/// </summary>
		public static double DeltaXPoints(double Ax, double Ay, double Bx, double By)
		{
			return (Ax - Bx) / Math.Sqrt((Ax - Bx) * (Ax - Bx) + (Ay - By) * (Ay - By));
		}

		public static double DeltaX(AB ab1, AB ab2)
		{
			return DeltaXPoints(ab1.A, ab1.B, ab2.A, ab2.B);
		}

		/// <summary>
		/// Returns the y component of the same unit vector; it is also NaN for equal points.
		/// </summary>
		public static double DeltaYPoints(double Ax, double Ay, double Bx, double By)
		{
			return (Ay - By) / Math.Sqrt((Ax - Bx) * (Ax - Bx) + (Ay - By) * (Ay - By));
		}

		public static double DeltaY(AB ab1, AB ab2)
        {
			return DeltaYPoints(ab1.A, ab1.B, ab2.A, ab2.B);
		}

		/// <summary>
		/// Returns true when any earlier target lies within ΔE 10 of the new one. An empty list
		/// returns false, so the first target is always kept.
		/// </summary>
		private static bool IsCloseToExistingColors(List<TargetLAB> items, TargetLAB newItem)
		{
			foreach (var item in items)
			{
				var colorDiff = ColorMathHelpers.CalculateCIE2000Deltas(item.LAB, newItem.LAB);
				if (colorDiff.DeltaE < 10)
				{
					return true;
				}
			}

			return false;
		}

	}
}
