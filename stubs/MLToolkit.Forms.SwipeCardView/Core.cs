// Stand-in for MLToolkit.Forms.SwipeCardView.Core: the swipe directions and the event arguments
// of SwipeCardView.
using System;

namespace MLToolkit.Forms.SwipeCardView.Core
{
	[Flags]
	public enum SwipeCardDirection
	{
		/// <summary>
		/// Only Right and Left exist in this stub; the library's enum also has Up and Down.
		/// </summary>
		Right = 1,
		Left = 2
	}

	public enum DraggingCardPosition
	{
		Start,
		UnderThreshold,
		OverThreshold,
		FinishedUnderThreshold,
		FinishedOverThreshold
	}

	public class SwipedCardEventArgs : EventArgs
	{
		public SwipedCardEventArgs(object item, SwipeCardDirection direction)
		{
			Item = item;
			Direction = direction;
		}

		public object Item { get; }

		public SwipeCardDirection Direction { get; }
	}

	public class DraggingCardEventArgs : EventArgs
	{
		public DraggingCardEventArgs(object item, SwipeCardDirection direction, DraggingCardPosition position)
		{
			Item = item;
			Direction = direction;
			Position = position;
		}

		public object Item { get; }

		public SwipeCardDirection Direction { get; }

		public DraggingCardPosition Position { get; }
	}
}
