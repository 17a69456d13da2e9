using System;
using System.Reflection;

namespace RalmeDex.Programming
{
    /// <summary>
    /// We can to undersand when serial port is closed, by adding finalizer and disposer methods.
    /// We should to call DisposeInternalSerialStream manually if internal stream is not null.
    /// Original code use finzlizer only
    /// </summary>
    public class SerialPort : System.IO.Ports.SerialPort
    {
        /// <summary>
        /// Disposes the stream held in the private field internalSerialStream before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Type serialPortType = typeof(System.IO.Ports.SerialPort);
            // Uses the private field name in System.IO.Ports.SerialPort; where it is not found
            // (Mono), the stream is skipped and only base disposal runs.
            FieldInfo internalSerialStreamFieldInfo =
                serialPortType.GetField("internalSerialStream", BindingFlags.Instance
                | BindingFlags.NonPublic);

            var internalStream = internalSerialStreamFieldInfo == null ? null : (System.IO.Stream)
             internalSerialStreamFieldInfo.GetValue(this);
            if (internalStream != null) {
                try {
                    // Errors from disposing the stream are only logged so base disposal still
                    // runs.
                    internalStream.Dispose();
                }
                catch (Exception ex) {
                    Zenmetix.Libs.ObtaLia.ZenmetixLogger.ErrorException("Error while disposing serial port stream ", ex);
                }
            }

            base.Dispose(disposing);
        }

        public SerialPort(string portName)
            : base(portName)
        {
        }
    }
}
