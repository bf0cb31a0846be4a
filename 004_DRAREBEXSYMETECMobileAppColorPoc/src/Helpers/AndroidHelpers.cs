/*
 * Changes a Material BottomNavigationView's shifting behaviour by writing the private
 * mShiftingMode field through Java reflection, then refreshes the item views. Any failure, such as
 * that field not existing in the installed Material library, is caught and reported through
 * ExceptionHelper instead of being thrown.
 */
using Google.Android.Material.BottomNavigation;
using Java.Lang.Reflect;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Helpers
{
    public static class AndroidHelpers
    {
        public static void SetShiftMode(this BottomNavigationView bottomNavigationView, bool enableShiftMode, bool enableItemShiftMode)
        {
            try
            {
                // The method continues only when the first child is the menu view; otherwise it
                // changes nothing.
                if (!(bottomNavigationView.GetChildAt(0) is BottomNavigationMenuView menuView))
                {
                    return;
                }

                Field shiftingMode = menuView.Class.GetDeclaredField("mShiftingMode");
                shiftingMode.Accessible = true;
                shiftingMode.SetBoolean(menuView, enableShiftMode);
                // After the value is written, the field's accessibility is restored and the Java
                // Field handle is released.
                shiftingMode.Accessible = false;
                shiftingMode.Dispose();

                for (int i = 0; i < menuView.ChildCount; i++)
                {
                    if(!(menuView.GetChildAt(i) is BottomNavigationItemView bottomNavItemView))
                    {
                        continue;
                    }
                        // Each item's checked state is set again from its menu item before
                        // UpdateMenuView rebuilds the menu.
                        bottomNavItemView.SetChecked(bottomNavItemView.ItemData.IsChecked);
                }

                menuView.UpdateMenuView();
            }
            catch (Exception ex)
            {
                ExceptionHelper.TrackAppCenterError(ex, "AndroidHelpers.SetShiftMode");
            }
        }
    }
}
