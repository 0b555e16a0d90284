/*
 * Labels a menu date relative to the device's current date, ignoring the time of day: TODAY,
 * TOMORROW or YESTERDAY, and otherwise month, day and two-digit year joined by dots.
 */
using System;

namespace sohAPPy.Droid.Helpers
{
    public static class MenuDateHelper
    {
        public static string GetMenuDayTitle(DateTime currentMenuDate)
        {
            string result = "";
            if (currentMenuDate.Date == DateTime.Today)
            {
                result = "TODAY";
            }
            else if (currentMenuDate.Date == DateTime.Now.Date.AddDays(1))
            {
                result = "TOMORROW";
            }
            else if (currentMenuDate.Date == DateTime.Now.Date.AddDays(-1))
            {
                result = "YESTERDAY";
            }
            else
            {
                result = currentMenuDate.ToString("MM.dd.yy");
            }

            return result;
        }
    }
}
