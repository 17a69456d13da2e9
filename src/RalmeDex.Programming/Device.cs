using RalmeDex.Programming;
using Zenmetix.Libs.ObtaLia;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace RalmeDex.Programming
{
    /// <summary>   device info program/readconfig info.
    /// </summary>
    /// <typeparam name="T">    T isntance of configuration type.</typeparam>
    public class Device<T> where T : ConfigurationBase, new()
    {
        private SerialPort _port;

        private ConfigurationBase _configuration;

        private ErrorStatus _errorStatus;

        private List<string> _lastSuccessfulConfig;

        /// <summary>   Searches the serial ports and returns usable device as a new Device instance.
        /// </summary>
        /// <returns>   null if no device found.</returns>
        public static Device<T> FindDevice()
        {
            //T instance of configuration type
            return FindDevice(new T());
        }

        /// <summary>   Searches the serial ports and returns usable device as a new Device instance.
        /// </summary>
        /// <param name="configuration">    Configuration object.</param>
        /// <returns>   null if no device found.</returns>
        public static Device<T> FindDevice(T configuration)
        {
            //get all portnames
            string[] serialPortNames = SerialPort.GetPortNames();

            // Ports are tried in the order GetPortNames returns them, and the first that answers
            // wins.
            foreach (string serialPortName in serialPortNames) {
                SerialPort serialPort = new SerialPort(serialPortName);
                // The same configuration object is shared by every probed device and by the one
                // returned.
                Device<T> device = new Device<T>(serialPort, configuration);
                //check if serial port has TALMEVIODevice connected
                if (device.IsTALMEVIODevice()) {
                    return device;
                }
            }
            return null;
        }

        /// <summary>   Determines if device can changed between programming and idle modes.
        /// </summary>
        /// <returns>   true if programming and idle mode changed successfully.</returns>
        public bool IsActive()
        {
            // Opens, sends the configuration request and closes the port again, so it costs a full
            // round trip.
            return IsTALMEVIODevice();
        }

        /// <summary>   Determines whether an TALMEVIO Device answers on the port.
        /// </summary>
        /// <returns>   true if TALMEVIODevice is.</returns>
        private bool IsTALMEVIODevice()
        {
            // Probing uses the short find-device timeout, so a silent port fails after about one
            // second by default.
            try {
                ZenmetixLogger.Trace("open port for lrd device checkinng");
                this.OpenPortForTest();
                this.RequestConfigFromDevice();
                string responseLine = this.GetResultStatusLine();
                // Only the result line is read; configuration lines before it are discarded.
                return IsSuccess(responseLine);
            }
            catch (TimeoutException) {
                // A timeout just means nothing answered; it is not logged as an error.
                return false;
            }
            catch (Exception ex) {
                ZenmetixLogger.ErrorException("error while checking if lrsdevice is connected to port", ex);
                return false;
            }
            finally {
                // Always closes, so the returned device holds a closed port until the next
                // operation opens it.
                this.ClosePort();
            }
        }

        /// <summary>   Initializes a new instance of the Device class.
        /// </summary>
        /// <param name="port">             The port.</param>
        /// <param name="configuration">    Configuration of device.</param>
        /// <exception cref="ArgumentException">   configuration is null.</exception>
        public Device(SerialPort port, T configuration)
        {
            _port = port;
            // Checked after assigning the port, but the exception still prevents the instance from
            // being created.
            if (configuration == null) {
                throw new ArgumentException("configuration must have value");
            }
            _configuration = configuration;
        }

        /// <summary>   Copies device's configuration to program's memory.
        /// </summary>
        /// <returns>   true if configuration copied to buffer successfully.</returns>
        public bool TryReadConfigurationToBuffer()
        {
            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "Start read configuration to buffer"));
            int tryLeft = _configuration.GetReadConfigTriesCount();
            // Buffer only: properties are not touched, only _lastSuccessfulConfig is replaced on
            // success.
            var res = TryReadConfiguration(tryLeft, false, true);
            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "End read configuration to buffer"));
            return res;
        }

        /// <summary>   Gets the buffered configuration.
        /// </summary>
        /// <returns>   The buffered configuration.</returns>
        public List<string> GetBufferedConfiguration()
        {
            // Null until a read succeeds; the list is returned directly, not copied.
            return _lastSuccessfulConfig;
        }

        /// <summary>   Attempts to read configuration from device.
        /// </summary>
        /// <returns>   true if configuration read successfully.</returns>
        public bool TryReadConfiguration()
        {
            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "Start read configuration"));

            int tryLeft = _configuration.GetReadConfigTriesCount();
            var res = TryReadConfiguration(tryLeft, false, false);

            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "End read configuration"));
            return res;
        }

        /// <summary>   Copies value of configuration from buffer to configuration object.
        /// </summary>
        /// <param name="tryLeft">          tries count left.</param>
        /// <param name="isPortOpened">     true if port already opened.</param>
        /// <param name="readToBufferOnly"> true if program config readed to buffer.</param>
        /// <returns>   true if configuration read successfully.</returns>
        private bool TryReadConfiguration(int tryLeft, bool isPortOpened, bool readToBufferOnly)
        {
            // Retries come from the timeout handler calling itself with isPortOpened true, while
            // finally has already closed the port, so retries depend on OpenPort not being called.
            bool bResult = false;
            try {
                //open port if not opened
                if (!isPortOpened) {
                    ZenmetixLogger.Trace("open port for configuration reading");
                    this.OpenPort();
                }

                //send config command to initiate configuration transmit from device to program
                this.RequestConfigFromDevice();

                // Collected in a local list so a failed or interrupted read never replaces the
                // previous buffer.
                List<string> lastConfig = new List<string>();
                bool isEndOfResponse;

                //read all incoming configuration properties until get result line
                do {
                    string responseLine = this.GetResponseLine();
                    ZenmetixLogger.Trace(String.Format("readed line:{0}", responseLine));

                    //remove readed line terminator from received string
                    responseLine = this.RemoveReadedEndOfLine(responseLine);

                    isEndOfResponse = this.IsEndOfResponse(responseLine);
                    if (isEndOfResponse) {
                        //received last part of resquest.Check if it is success
                        bResult = this.IsSuccess(responseLine);
                    }
                    else {
                        //received config property - save it to property.
                        if (!readToBufferOnly) {
                            // Properties are set line by line as they arrive, so a read that fails
                            // midway leaves them partly updated.
                            _configuration.SetProgrammablePropertiesValue(responseLine);
                        }
                        //save config value to buffer
                        lastConfig.Add(responseLine);
                    }
                }
                while (!isEndOfResponse);

                //if configuration loaded succesfully - save it to device buffer
                if (bResult) {
                    // Replaced only when the result line carries the success code.
                    _lastSuccessfulConfig = lastConfig;
                }
            }
            catch (TimeoutException) {
                // With the default of three tries the request is sent at most three times; any
                // other exception ends reading at once.
                tryLeft--;
                if (tryLeft > 0) {
                    ZenmetixLogger.Trace("communication timeout : reading try left " + tryLeft);
                    //recursive call to reread property
                    bResult = this.TryReadConfiguration(tryLeft, true, readToBufferOnly);
                }
                else {
                    ZenmetixLogger.Trace("communication timeout : reading timeout");
                    _errorStatus = ErrorStatus.Timeout;
                    bResult = false;
                }
            }
            catch (IOException ioEx) {
                ZenmetixLogger.ErrorException("read serial port IO Exception ", ioEx);
                _errorStatus = ErrorStatus.SerialPortException;
                bResult = false;
            }
            catch (Exception ex) {
                ZenmetixLogger.ErrorException("Reading configuration error", ex);
                _errorStatus = ErrorStatus.Other;
                bResult = false;
            }
            finally {
                //close port
                this.ClosePort();
            }
            return bResult;
        }

        /// <summary>   re-parse last readed config from device.
        /// </summary>
        /// <returns>   true if reparsed without exception (no validation)</returns>
        public bool ReparseLastReadedConfiguration()
        {
            ZenmetixLogger.Trace("Start reparsing last config");
            // A buffer from a read that had no setting lines counts as nothing to reparse.
            var configFromDeviceReaded = _lastSuccessfulConfig != null && _lastSuccessfulConfig.Count > 0;
            if (configFromDeviceReaded == false) {
                ZenmetixLogger.Trace("No config to reparse");
                return false;
            }
            // Parses all lines in one batch, so a setting name repeated in the buffer throws from
            // the dictionary.
            _configuration.SetProgrammablePropertiesValue(_lastSuccessfulConfig.ToArray());
            ZenmetixLogger.Trace("End reparsing last config");
            return true;
        }

        /// <summary>   Tries to program serial port.
        /// </summary>
        /// <returns>   true if the programming result is success else false.</returns>
        public bool TryProgram()
        {
            int tryCount = _configuration.GetProgrammingTriesCount();
            return TryProgram(tryCount, false);
        }

        /// <summary>   Tries to program.
        /// </summary>
        /// <param name="tryLeft">      The try left.</param>
        /// <param name="isPortOpened"> port already opened.</param>
        /// <returns>   true if it succeeds, false if it fails.</returns>
        private bool TryProgram(int tryLeft, bool isPortOpened)
        {
            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "Start device programming"));
            //get programming data to program
            List<string> programmingData = _configuration.GetProgrammingData();
            // Nothing to send counts as success, and the port is never opened.
            bool someDataToProgram = programmingData.Count > 0;
            if (!someDataToProgram) {
                ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "End device programming-empty programming data"));
                return true;
            }

            bool bResult = false;

            try {
                //open port
                if (!isPortOpened) {
                    ZenmetixLogger.Trace("open port for programming");
                    this.OpenPort();
                }

                //program all programming data lines
                foreach (string programmingLine in programmingData) {
                    // Each line gets its own retry budget: with defaults, up to three sends spaced
                    // at least 300 ms apart.
                    int retryCount = _configuration.GetProgrammingCommandRetryCount();
                    bResult = false;

                    //issue Mantis 30564
                    int interval = _configuration.GetProgrammingCommandInterval();

                    //loop until success or retry count exhausted
                    while (!bResult && retryCount > 0) {
                        // The pause comes before every send, the first included, which paces
                        // commands the device may not accept back to back.
                        Thread.Sleep(interval);
                        ZenmetixLogger.Trace(String.Format("programming line:{0}", programmingLine));
                        this.SendCommand(programmingLine);

                        //wait result
                        var resultLine = this.GetResultStatusLine();
                        bResult = this.IsSuccess(resultLine);
                        ZenmetixLogger.Trace(String.Format("Programming result: data:{0}, result:{1}", programmingLine, resultLine));
                        retryCount--;
                    }

                    if (!bResult) {
                        // Stops at the first line that fails all retries; later lines are not
                        // sent.
                        break;
                    }
                }
            }
            catch (TimeoutException) {
                // A timeout restarts the whole programming data from the first line, so lines
                // already accepted are sent again.
                tryLeft--;
                if (tryLeft > 0) {
                    ZenmetixLogger.Trace("communication timeout : programming try left " + tryLeft);
                    // The retry builds programming data again from the current property values.
                    bResult = this.TryProgram(tryLeft, true);
                }
                else {
                    ZenmetixLogger.Trace("communication timeout : programming timeout");
                    _errorStatus = ErrorStatus.Timeout;
                    bResult = false;
                }
            }

            catch (IOException ioEx) {
                ZenmetixLogger.ErrorException("program serial port IO Exception ", ioEx);
                _errorStatus = ErrorStatus.SerialPortException;
                bResult = false;
            }
            catch (Exception ex) {
                ZenmetixLogger.ErrorException("Programming error", ex);
                _errorStatus = ErrorStatus.Other;
                bResult = false;
            }
            finally {
                //close port
                this.ClosePort();
            }
            ZenmetixLogger.Trace(String.Format(CultureInfo.InvariantCulture, "End device programming"));

            return bResult;
        }

        /// <summary>   Closes the serial port.
        /// </summary>
        private void ClosePort()
        {
            ZenmetixLogger.Trace("Start close port");
            // Close errors are only logged so they cannot replace the outcome of the operation in
            // finally.
            if (_port != null) {
                try {
                    _port.Close();
                }
                catch (Exception ex) {
                    /*do nothing and log exception*/
                    ZenmetixLogger.ErrorException("Error while closing port ", ex);
                }
            }
            ZenmetixLogger.Trace("End close port");
        }

        /// <summary>   opens port for test
        /// </summary>
        /// <exception cref="Exception">    port opening error.</exception>
        private void OpenPortForTest()
        {
            this.OpenPort(_configuration.GetFindDeviceTimeout());
        }

        /// <summary>   Open serial port.
        /// </summary>
        /// <exception cref="Exception">    port opening error.</exception>
        private void OpenPort()
        {
            this.OpenPort(_configuration.GetOperationTimeout());
        }

        /// <summary>   Open serial port.
        /// </summary>
        /// <param name="timeout">  The timeout.</param>
        /// <exception cref="Exception">    port opening error.</exception>
        private void OpenPort(int timeout)
        {
            ZenmetixLogger.Trace("Start open port");
            // Settings are applied before Open, on every open, so configuration changes take
            // effect at the next operation.
            this.SetPortSettings(timeout);
            _port.Open();
            ZenmetixLogger.Trace("End open port");
        }

        /// <summary>   Sets port settings.
        /// </summary>
        /// <param name="timeout">  The timeout.</param>
        private void SetPortSettings(int timeout)
        {
            _port.ReadTimeout = timeout;
            _port.WriteTimeout = timeout;
            _port.BaudRate = _configuration.GetSerialPortBaudRate();
            _port.DataBits = _configuration.GetSerialPortDataBits();
            _port.Parity = _configuration.GetSerialPortParity();
            _port.StopBits = _configuration.GetSerialPortStopBits();
        }

        /// <summary>   Sends command to request configuration from device.
        /// </summary>
        private void RequestConfigFromDevice()
        {
            ZenmetixLogger.Trace("Start device config request");
            SendCommand(_configuration.GetGetConfigurationCommand());
            ZenmetixLogger.Trace("End device config request");
        }

        /// <summary>   Determines whether the recieved data is the result of request.
        /// </summary>
        /// <param name="responseLine"> The result status line.</param>
        /// <returns>   true if end of response else false.</returns>
        private bool IsEndOfResponse(string responseLine)
        {
            bool isResultLine = !String.IsNullOrEmpty(responseLine);
            // A line is a result line only when it begins with the result prefix; empty lines
            // never end a response.
            return isResultLine && responseLine.StartsWith(_configuration.GetResultPrefix());
        }

        /// <summary>   Gets the result status line, may has any prefix.
        /// </summary>
        /// <returns>   The result status line.</returns>
        private string GetResultStatusLine()
        {
            ZenmetixLogger.Trace("Start waiting for result");

            //wait end of device's first characters,may be one line may be many lines
            bool isEndOfResponse;
            // Lines before the result line are read and dropped. Loop ends only by return or by
            // the ReadLine timeout exception.
            do {
                //wait first terminated line from device
                string line = this.GetResponseLine();

                //check if returned line is end of response
                isEndOfResponse = this.IsEndOfResponse(line);

                if (isEndOfResponse) {
                    return line;
                }
            }
            while (!isEndOfResponse);
            ZenmetixLogger.Trace("End waiting for result");

            //should not return from here
            return string.Empty;
        }

        /// <summary>   Send command to device.
        /// </summary>
        /// <param name="command">  The command.</param>
        private void SendCommand(string command)
        {
            ZenmetixLogger.Trace("sended:" + command);
            // The configured end of line is added here, so commands must not carry their own
            // terminator.
            _port.Write(command + _configuration.GetWriteEndOfLine());
        }

        /// <summary>   Gets the response line.
        /// </summary>
        /// <returns>   The response line.</returns>
        private string GetResponseLine()
        {
            //serial port should be opened in this method
            string line = _port.ReadLine();
            ZenmetixLogger.Trace("received:" + line);
            return line;
        }

        /// <summary>   Determines whether the line is a success result line.
        /// </summary>
        /// <param name="resultStatusLine"> The result status line.</param>
        /// <returns>   true if success else false.</returns>
        private bool IsSuccess(string resultStatusLine)
        {
            // Trim takes the prefix as a character set from both ends, not as a string: with
            // prefix ">" and success code "0", ">0\r" turns into "0" and matches.
            resultStatusLine = resultStatusLine.Trim(_configuration.GetResultPrefix().ToCharArray());
            resultStatusLine = this.RemoveReadedEndOfLine(resultStatusLine);
            return resultStatusLine == _configuration.GetSuccessCode();
        }

        /// <summary>   Removes the readed end of line characters from received line.
        /// </summary>
        /// <param name="configLine">   The configuration line.</param>
        /// <returns>   The removed end of line.</returns>
        private string RemoveReadedEndOfLine(string configLine)
        {
            // Also a character set: every trailing character that appears in the read end of line
            // is removed.
            return configLine.TrimEnd(_configuration.GetReadEndOfLine().ToCharArray());
        }

        public T GetConfigurationItem(T configuration)
        {
            // Returns the held configuration; the argument is not used.
            return _configuration as T;
        }

        public void SetConfiguration(T configuration)
        {
            bool iscorrectConfiguration = configuration == null;
            if (iscorrectConfiguration) {
                throw new ArgumentException("Configuration shouldn't be null");
            }
            // Later port settings, timeouts and parsing all follow the new object.
            _configuration = configuration;
        }
    }
}
