// Stand-in for the Xam.Plugin.Geolocator plug-in: the GPS fix is the device's to set
// (CrossGeolocator.Fix); with none, GetPositionAsync fails as a phone without a fix does.
using System;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        double DesiredAccuracy { get; set; }
        Task<Position> GetPositionAsync(int timeoutMilliseconds);
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        /// <summary>
        /// The current fix, or null when the device has none.
        /// </summary>
        public static Position Fix { get; set; }

        public static IGeolocator Current { get; } = new DeviceGeolocator();

        private sealed class DeviceGeolocator : IGeolocator
        {
            public bool IsGeolocationAvailable { get { return true; } }
            public bool IsGeolocationEnabled { get { return true; } }
            public double DesiredAccuracy { get; set; }

            public Task<Position> GetPositionAsync(int timeoutMilliseconds)
            {
                var fix = Fix;
                if (fix == null)
                    return Task.FromException<Position>(new TimeoutException("No GPS fix within " + timeoutMilliseconds + " ms"));
                return Task.FromResult(new Position { Latitude = fix.Latitude, Longitude = fix.Longitude });
            }
        }
    }
}
