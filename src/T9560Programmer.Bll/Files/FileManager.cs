/*
 * Stores one serializable type as DES-encrypted XML and reads it back. Each save or read opens a
 * FileStream, wraps it in a CryptoStream and runs the XmlSerializer over it, and both streams are
 * closed in a finally block. Errors while opening, writing or reading are logged and reported as
 * false rather than thrown. ConfigurationsManager and SettingsManager each build their own
 * instance for their own type.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using RalmeDex.Programming.Attributes;
using RalmeDex.Programming;
using Zenmetix.Libs.ObtaLia;
using System.IO;
using System.Security.Cryptography;

namespace T9560Programmer.Bll.Files
{
    internal class FileManager
    {
        private readonly byte[] CryptoKey = Encoding.ASCII.GetBytes("KEY_HERE");
        private readonly byte[] CryptoIV = { 0, 0, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Built for the constructor's type only, so reads yield that type and callers cast to it.
        /// </summary>
        private XmlSerializer _serializer;
        private DESCryptoServiceProvider _cryptoServiceProvider;

        public FileManager(Type serializingType)
        {
            _serializer = new XmlSerializer(serializingType);
            _cryptoServiceProvider = new DESCryptoServiceProvider();
        }

        private ICryptoTransform Decryptor
        {
            // Each access makes a new transform from the key and IV fields, so every file starts
            // from a fresh cipher state.
            get { return _cryptoServiceProvider.CreateDecryptor(CryptoKey, CryptoIV); }
        }

        private ICryptoTransform Encryptor
        {
            get { return _cryptoServiceProvider.CreateEncryptor(CryptoKey, CryptoIV); }
        }

        private CryptoStream OpenFile(string file, bool isFileRead, out FileStream fileStream)
        {
            // Reading uses FileMode.Open, which throws for a missing file; writing uses
            // FileMode.Create, which truncates an existing file. Because fileStream is an out
            // parameter, the caller already has it if the CryptoStream constructor then throws, so
            // CloseFile can still close it.
            fileStream = new FileStream(file, isFileRead ? FileMode.Open : FileMode.Create, isFileRead ? FileAccess.Read : FileAccess.Write);
            var cryptoStream = new CryptoStream(
                fileStream,
                isFileRead ? Decryptor : Encryptor,
                isFileRead ? CryptoStreamMode.Read : CryptoStreamMode.Write);

            return cryptoStream;
        }

        private void CloseFile(CryptoStream cryptoStream, FileStream fileStream)
        {
            if (cryptoStream != null)
            {
                // Closing flushes the final block, which throws for a file that is not ours; it is
                // only logged so that the read still reports false.
                try
                {
                    cryptoStream.Close();
                }
                catch (Exception ex)
                {
                    ZenmetixLogger.ErrorException("Closing file error", ex);
                }
                cryptoStream.Dispose();
            }

            // Closed separately because cryptoStream is null when OpenFile failed after the file
            // was opened.
            if (fileStream != null)
            {
                fileStream.Close();
                fileStream.Dispose();
            }
        }

        public bool TrySaveFile(string file, Object data)
        {
            FileStream fileStream = null;
            CryptoStream cryptoStream = null;
            bool result = true;

            try
            {
                cryptoStream = OpenFile(file, false, out fileStream);
                WriteToFile(cryptoStream, data);
            }
            catch (Exception ex)
            {
                result = false;
                ZenmetixLogger.ErrorException(string.Format("Saving '{0}' file error ", file), ex);
            }
            finally
            {
                // An error from the final flush in CloseFile is logged there and leaves the result
                // true.
                CloseFile(cryptoStream, fileStream);
            }

            return result;
        }

        private void WriteToFile(CryptoStream cryptoStream, object data)
        {
            _serializer.Serialize(cryptoStream, data);
        }

        public bool TryReadFile(string file, out Object data)
        {
            FileStream fileStream = null;
            CryptoStream cryptoStream = null;
            bool result = true;

            try
            {
                cryptoStream = OpenFile(file, true, out fileStream);
                data = GetFileContent(cryptoStream);
            }
            catch (Exception ex)
            {
                // Assigned here because an out parameter must be set on every path.
                data = null;
                result = false;
                ZenmetixLogger.ErrorException("Loading configuration error", ex);
            }
            finally
            {
                CloseFile(cryptoStream, fileStream);
            }

            return result;
        }

        private object GetFileContent(CryptoStream cryptoStream)
        {
            // DTDs are refused and no external resources are resolved while the decrypted XML is
            // read.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            // Disposing this reader does not close cryptoStream, because
            // XmlReaderSettings.CloseInput defaults to false; CloseFile closes it.
            using (var reader = XmlReader.Create(cryptoStream, readerSettings))
            {
                return _serializer.Deserialize(reader);
            }
        }
    }
}
