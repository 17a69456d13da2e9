/*
 * Classifies why the last device read or programming run failed.
 */
namespace RalmeDex.Programming {

    internal enum ErrorStatus
    {
        Timeout,
        SerialPortException,
        Other
    }
}
