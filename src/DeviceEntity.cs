/*
 * Holds the descriptive and connection data for one device, and defines the event arguments raised
 * when a device's status changes. StatusProperty wraps the public Status field in a lock.
 * DeviceStatusChangedEventArgs carries an id and the old and new status as read-only values.
 */
using System;

namespace DeviceInterface
{
    [Serializable]
    public class DeviceProperty
    {
        public string Address;

        public string Name;

        public string ID;

        public int Port;

        public string SerialNumber;

        public DeviceStatusType Status;

        public DeviceType Type;

        public ConnectionInterfaceType ConnectionType;

        public string AccessCode;

        public string ConnectedEDMAddress;

        public string Version;

        #region Status Property used to make sure thread safe access

        /// <summary>
        /// Static, so one lock covers the status of every DeviceProperty instance. Only access
        /// through StatusProperty takes it. XML serialization uses the public Status field, because
        /// the property is ignored, and that field is read and written without the lock.
        /// </summary>
        private static readonly object statusLock = new object();

        public override string ToString()
        {
            return string.Format(
                "{0} - [{1}]", SerialNumber, ConnectionType
            );
        }

        [System.Xml.Serialization.XmlIgnore]
        public DeviceStatusType StatusProperty
        {
            get
            {
                lock (statusLock)
                {
                    return Status;
                }
            }

            set
            {
                lock (statusLock)
                {
                    Status = value;
                }
            }
        }

        #endregion
    }

    public class DeviceStatusChangedEventArgs : EventArgs
    {
        private string id;

        private DeviceStatusType oldStatus;

        private DeviceStatusType newStatus;

        public DeviceStatusChangedEventArgs(
            string id, DeviceStatusType oldStatus, DeviceStatusType newStatus
        )
        {
            this.id = id;

            this.oldStatus = oldStatus;

            this.newStatus = newStatus;
        }

        public string Id
        {
            get { return id; }
        }

        public DeviceStatusType OldStatus
        {
            get { return oldStatus; }
        }

        public DeviceStatusType NewStatus
        {
            get { return newStatus; }
        }
    }
}
