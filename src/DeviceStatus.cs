/*
 * Defines the device contract. An implementation holds its property and config objects, client id
 * and calibration text, and can connect, disconnect and reset. It exposes DeviceStatusChanged,
 * whose handlers receive DeviceStatusChangedEventArgs.
 */
namespace DeviceInterface
{
    /// <summary>
    /// 改变后触发的事件
    /// </summary>
    /// <param name="sender">事件触发对象</param>
    /// <param name="e">事件触发参数</param>
    public delegate void DeviceStatusChangedEventHandler(object sender, DeviceStatusChangedEventArgs e);

    public interface IDevice
    {
        DeviceProperty DeviceProperty
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object, so callers must cast to the concrete config class.
        /// </summary>
        object DeviceConfig
        {
            get;
            set;
        }

        string ClientId
        {
            get;
            set;
        }

        string CalibrationInformation
        {
            get;
            set;
        }

        bool IsConnectedByLocal
        {
            get;
        }

        bool Connect();

        bool Disconnect();

        bool Reset();

        void NotifyDeviceStatus(DeviceStatusType status);

        event DeviceStatusChangedEventHandler DeviceStatusChanged;
    }
}
