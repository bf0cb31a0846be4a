/*
 * Slides a Toast into an AbsoluteLayout from the top or bottom edge, then AnimateOut slides it
 * away and removes it. Removal comes after a delay or when the action is tapped. Both methods are
 * async void, so callers cannot await them, and an exception does not reach the caller.
 */
using System;
using System.Threading.Tasks;
using Primer.Xamarin.Components;
using Xamarin.Forms;

namespace Primer.Xamarin.Helpers
{
	public static class ToastHelper
	{
		public static async void ShowToastOnLayout(Toast toast, AbsoluteLayout layout, Direction direction, bool isAutoDismiss, int delayTime = 5000)
		{
			// Hidden first so it is not seen at its resting place before being moved off-screen.
			toast.IsVisible = false;
			switch (direction) 
			{
				case Direction.FromTop:
					// A proportional width of 1 makes it full width, with height sized to content;
					// in the bottom case a proportional y of 1 pins it to the lower edge.
					layout.Children.Add(toast, new Rectangle(0, 0, 1, AbsoluteLayout.AutoSize), AbsoluteLayoutFlags.WidthProportional);
					await toast.TranslateTo(0, -100, 250);
					toast.IsVisible = true;
					await toast.TranslateTo(0, 0, 250);
					
					// Only a toast that has an action and is not auto-dismissed waits for a tap;
					// every other toast leaves after delayTime milliseconds.
					if(!isAutoDismiss && toast.HasAction)
						toast.ActionTapped += (o, e) => { AnimateOut(toast, layout, direction); };
					else
					{
						await Task.Delay(delayTime);
						AnimateOut(toast, layout, direction);
					}
					break;
				case Direction.FromBottom:
					layout.Children.Add(toast, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize), AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
					await toast.TranslateTo(0, layout.Height, 250);
					toast.IsVisible = true;
					await Task.Delay(50);
					await toast.TranslateTo(0, 0, 500);
					
					if(!isAutoDismiss && toast.HasAction)
						toast.ActionTapped += (o, e) => { AnimateOut(toast, layout, direction); };
					else
					{
						await Task.Delay(delayTime);
						AnimateOut(toast, layout, direction);
					}
					break;
			}
		}
		
        public static async void AnimateOut(Toast toast, AbsoluteLayout layout, Direction direction)
        {
            switch (direction)
            {
                case Direction.FromTop:
                    await toast.TranslateTo(0, -100, 250);
                    layout.Children.Remove(toast);
                    break;
                case Direction.FromBottom:
                    // It moves 100 units past the layout height before removal; a direction other
                    // than these two leaves the toast in place.
                    await toast.TranslateTo(0, layout.Height + 100, 500);
                    layout.Children.Remove(toast);
                    break;
            }
        }
	}
}
