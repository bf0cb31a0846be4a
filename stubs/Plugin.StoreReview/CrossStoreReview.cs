// Stand-in for Plugin.StoreReview (the app store's review prompt): a request is counted and
// printed.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
	public static class CrossStoreReview
	{
		public static StoreReviewImplementation Current { get; } = new StoreReviewImplementation();
	}

	public class StoreReviewImplementation
	{
		int _requestCount;

		/// <summary>How many reviews were requested.</summary>
		public int RequestCount => _requestCount;

		public Task RequestReview(bool testMode)
		{
			Interlocked.Increment(ref _requestCount);
			Console.WriteLine($"StoreReview: review requested (test mode {testMode})");
			return Task.CompletedTask;
		}
	}
}
