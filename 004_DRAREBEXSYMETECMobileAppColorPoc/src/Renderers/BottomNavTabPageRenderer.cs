/*
 * Renders BaseTabPage as a badged bottom-tab page and adds two behaviours. Reselecting the active
 * tab pops that tab's navigation stack back to its root. When the page raises UpdateIcons, each
 * tab's icon file switches between its plain and selected variants, so that only the current tab
 * shows the selected one. The bottom bar is found by scanning the renderer's view children two
 * levels deep when the first element attaches.
 */
using Android.Content;
using Plugin.Badge.Droid;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.Runtime;
using Android.Views;
using AWidget = Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using ALabel = Android.Widget.TextView;
using Math = System.Math;
using System;
using Com.ViewPagerIndicator;
using Google.Android.Material.Navigation;
using Google.Android.Material.BottomNavigation;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.BaseTabPage), typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers.BottomNavTabPageRenderer))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers
{
    public class BottomNavTabPageRenderer : BadgedTabbedPageRenderer
    {
        public BottomNavTabPageRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);

            // The icon handler is attached on every call where Element is non-null.
            if (Element != null)
            {
                ((BaseTabPage)Element).UpdateIcons += Handle_UpdateIcons;
            }

            // This runs only on the first attach. The bottom bar is searched for among the
            // children of each direct child ViewGroup, and no deeper.
            if (e.OldElement == null && e.NewElement != null)
            {
                    for (int i = 0; i <= ((ViewGroup)ViewGroup).ChildCount - 1; i++)
                {
                    var v = ViewGroup.GetChildAt(i);
                    var vGroup = v as ViewGroup;

                    if (vGroup != null)
                    {
                        for (int ii = 0; ii <= vGroup.ChildCount - 1; ii++)
                        {
                            var v2 = vGroup.GetChildAt(ii);
                            BottomNavigationView bnView = v2 as BottomNavigationView;

                            if (bnView != null)
                            {
                                bnView.ItemReselected += BottomNavigationView_NavigationItemReselected;
                            }
                        }
                    }
                }
            }
        }

        private void BottomNavigationView_NavigationItemReselected(object
            sender, NavigationBarView.ItemReselectedEventArgs e)
        {
            // Only tabs hosted in a NavigationPage react, and the pop is queued on the main
            // thread.
            if (((MultiPage<Page>)Element).CurrentPage is NavigationPage
                currentPage)
                Device.BeginInvokeOnMainThread(async () => await currentPage.PopToRootAsync());
        }

        void Handle_UpdateIcons(object sender, EventArgs e)
        {
            // Icons are matched by file name: the selected variant is the plain name with
            // AppConstants.Selected inserted before the extension.
            for (int i = 0; i < ((MultiPage<Page>)Element).Children.Count; i++)
            {
                if (((MultiPage<Page>)Element).Children[i] != ((MultiPage<Page>)Element).CurrentPage)
                {
                    // The icon is cast to a FileImageSource; the check reads the source's ToString
                    // text, and the edit changes its File.
                    var p = ((MultiPage<Page>)Element).Children[i].IconImageSource as FileImageSource;

                    if (p.ToString().Contains(AppConstants.Selected))
                    {
                        // For a file named name + Selected + extension, the replace turns it back
                        // into name + extension on tabs that are not current.
                        string file = p.File.Replace(AppConstants.Selected + AppConstants.GetFileExtension(true), AppConstants.GetFileExtension(true));
                        ((MultiPage<Page>)Element).Children[i].IconImageSource = file;
                    }
                }
                else
                {
                    var n = ((MultiPage<Page>)Element).CurrentPage.IconImageSource as FileImageSource;
                    if (!n.ToString().Contains(AppConstants.Selected))
                    {
                        // The marker is added only when it is missing, so repeated UpdateIcons
                        // events do not stack it.
                        string file = n.File.Replace(AppConstants.GetFileExtension(true), AppConstants.Selected + AppConstants.GetFileExtension(true));
                        ((MultiPage<Page>)Element).CurrentPage.IconImageSource = file;
                    }
                }
            }
        }
    }
}
