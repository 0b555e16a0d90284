// Stand-in for the Xam.Plugin.Connectivity plug-in: the network state is the device's to set.
namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; set; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new DeviceConnectivity();

        private sealed class DeviceConnectivity : IConnectivity
        {
            public bool IsConnected { get; set; } = true;
        }
    }
}
