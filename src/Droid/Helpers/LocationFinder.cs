/*
 * Gets the device position through the Geolocator plugin, asking for an accuracy of 100 with a
 * 10000 timeout. Any exception yields null, so callers must handle a missing position.
 */
using System;
using System.Threading.Tasks;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace sohAPPy.Droid.Helpers
{
    public static class LocationFinder
    {
        public static async Task<Position> GetLocationAsync()
        {
            try
            {
                IGeolocator locator = CrossGeolocator.Current;
                locator.DesiredAccuracy = 100;
                var result = await locator.GetPositionAsync(10000);
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
