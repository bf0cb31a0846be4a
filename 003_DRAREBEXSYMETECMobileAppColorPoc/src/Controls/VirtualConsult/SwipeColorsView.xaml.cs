using MLToolkit.Forms.SwipeCardView.Core;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using System;
using System.Threading;
using Xamarin.Forms;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.SwipeColorsViewModel;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    public partial class SwipeColorsView : ContentView
    {
        #region Private Properties

        private Frame _LastFrame;
        private SwipeColorsViewModel _ViewModel;
        private DateTime _LastMovedExpire = DateTime.MinValue;
        private bool _Removed;

        #endregion

        #region Constructors

        public SwipeColorsView()
        {
            this.InitializeComponent();
            _ViewModel = new SwipeColorsViewModel();
            this.BindingContext = _ViewModel;
            SwipeCardView.Dragging += OnDragging;

            var lbl = this.FindByName<Label>("DirectionIcon");

            // Background watcher, polled every 250 ms: once no drag event has arrived for 500 ms,
            // it fades out the last hint overlay and re-enables the buttons and card. It ends when
            // the quiz takes this step off the screen.
            new Thread(() =>
            {
                var lastFrame = _LastFrame;
                while (!_Removed)
                {
                    lastFrame = _LastFrame;
                    if (DateTime.Now >= _LastMovedExpire && lastFrame != null)
                    {
                        // Opacity, animations and the bound view-model flags must only be changed
                        // on the UI thread.
                        Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            if (lastFrame.Opacity > 0)
                            {
                                lastFrame.FadeTo(0, 250, null);
                                // Clearing the frame stops later polls from fading it again; the
                                // opacity check skips frames that have already faded out.
                                _LastFrame = null;
                            }
                            _ViewModel.IsNotSwiping = true;
                            _ViewModel.CanSwipeCard = true;
                        });
                    }
                    Thread.Sleep(250);
                }
            }) { IsBackground = true }.Start();
        }

        #endregion

        protected override void OnParentSet()
        {
            base.OnParentSet();
            _Removed = Parent == null;
        }

        private void OnSwipeLeft_Clicked(object sender, EventArgs e)
        {
            if (_ViewModel.IsNotSwiping)
            {
                // Cleared before the swipe starts so a second tap cannot queue another swipe; the
                // watcher thread sets it back.
                _ViewModel.IsNotSwiping = false;
                _ViewModel.LikeDislikeFrom = ActionedFrom.FromButton;
                SwipeCardView.InvokeSwipe(SwipeCardDirection.Left, 20, 10, TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(50));
            }
        }

        private void OnSwipeRight_Clicked(object sender, EventArgs e)
        {
            if (_ViewModel.IsNotSwiping)
            {
                _ViewModel.IsNotSwiping = false;
                _ViewModel.LikeDislikeFrom = ActionedFrom.FromButton;
                SwipeCardView.InvokeSwipe(SwipeCardDirection.Right, 20, 10, TimeSpan.FromMilliseconds(1), TimeSpan.FromMilliseconds(50));
            }
        }

        private void OnDragging(object sender, DraggingCardEventArgs e)
        {
            _ViewModel.IsNotSwiping = false;
            var parent = (View)sender;
            // "ColorFrame" and "DirectionIcon" are looked up in the dragged card's own template
            // instance, not in this view.
            var tmp = (parent).FindByName<Frame>("ColorFrame");
            var lbl = (tmp).FindByName<Label>("DirectionIcon");

            // Each drag event pushes the watcher's deadline 500 ms ahead, so the overlay stays up
            // while dragging continues.
            _LastMovedExpire = DateTime.Now.AddMilliseconds(500);

            if (e.Direction == SwipeCardDirection.Right) 
                lbl.Text = TranslateExtension.GetValue("SwipeExample_SwipeLikeText");
            else
                lbl.Text = TranslateExtension.GetValue("SwipeExample_SwipeDislikeText");

            switch (e.Position)
            {
                // The hint only shows once the drag passes the card's Threshold of 50; below that
                // it fades back out.
                case DraggingCardPosition.OverThreshold:
                    tmp.FadeTo(1, 250, null);
                    break;
                default:
                    tmp.FadeTo(0, 250, null);
                    break;
            }
            _LastFrame = tmp;
        }
    }
}
