using System;
using NLog;

namespace Zenmetix.Libs.ObtaLia
{
    /// <summary>
    ///     メッセージの種類
    /// </summary>
    public enum MessageType
    {
        Trace=0,
        Warn=1,
        Error=2,
        ErrorException=3
    }


    public static class ZenmetixLogger
    {
        //共通NLog出力クラス

        private static NLog.Logger logger;

        /// <summary>
        /// The static constructor writes a trace line through ZenmetixWriteLog, which assigns
        /// logger. The parameterised overloads read logger.Name without assigning it, so they rely
        /// on this first write having run.
        /// </summary>
        static ZenmetixLogger()
        {
            //ロガーを作成し、初期化処理を実施。
            ZenmetixWriteLog("Start ZenmetixLogger.", MessageType.Trace);

            
        }

        /// <summary>
        ///     ログ出力Trace
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Trace(String msg)
        {
            return ZenmetixWriteLog(msg, MessageType.Trace);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Warn(String msg)
        {
            return ZenmetixWriteLog(msg, MessageType.Warn);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Error(String msg)
        {
            return ZenmetixWriteLog(msg, MessageType.Error);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <param name="ex">処理Exception</param>
        /// <returns>出力成否</returns>
        public static bool ErrorException(String msg, Exception ex)
        {
            return ZenmetixWriteLog(msg, MessageType.ErrorException, ex);
        }


        /// <summary>
        ///     ログ出力(個々実装)
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <param name="msgType">処理種類</param>
        /// <returns></returns>
        private static bool ZenmetixWriteLog(String msg, MessageType msgType)
        {
            return ZenmetixWriteLog(msg, msgType, null);
        }

        /// <summary>
        ///     ログ出力(個々実装)
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <param name="msgType">処理種類</param>
        /// <param name="ex">Exception</param>
        /// <returns></returns>
        private static bool ZenmetixWriteLog(String msg, MessageType msgType, Exception ex)
        {
            try
            {
                // The logger is fetched again on every call, and the static field is overwritten
                // each time. The parameterised path reads logger.Name from whatever value was
                // stored last.
                logger = NLog.LogManager.GetCurrentClassLogger();

                // A missing logger is reported to the caller as false instead of throwing.
                if (logger == null)
                {
                    return false;
                }

                switch (msgType)
                {
                    case MessageType.Trace:
                        logger.Trace(msg);
                        break;
                    case MessageType.Warn:
                        logger.Warn(msg);
                        break;
                    case MessageType.Error:
                        logger.Error(msg);
                        break;
                    case MessageType.ErrorException:
                        // For the ErrorException type, ex may be null when the value arrives
                        // through the two-argument overload.
                        logger.ErrorException(msg,ex);
                        break;
                    // Values outside the enum log nothing but still return true.
                    default:
                        break;
                }
                
            }
            catch (Exception e1)
            {
                // Any failure inside NLog is rethrown wrapped, with the original as the inner
                // exception. Callers never get false for a failed write, only for a null logger.
                throw new Exception("Unknown Exception", e1);
            }

            return true;
        }


        /// <summary>
        ///     指定文字列を ログ出力可能文字列に変換して返します。
        /// </summary>
        /// <param name="param">変換対象文字列</param>
        /// <returns>変換後文字列</returns>
        private static string ReplaceProhibitCharacters(string param)
        {
            //ファイル書き込みできない文字の禁止対応
            string[] list =
            {
                "/", // 正規表現では「\/」 
                "\\", // 正規表現では「\\」
                "?", // 正規表現では「\?」
                "%",
                "*", // 正規表現では「\*」
                ":",
                "|", // 正規表現では「\|」
                "\"", // 正規表現では「\""」
                "<",
                ">"
            };

            // Each listed character becomes "_", so "a/b:c" yields "a_b_c". The replacements are
            // plain substring replacements, not regular expressions, so no escaping is needed. A
            // null param throws NullReferenceException here.
            foreach (string c in list)
            {
                param = param.Replace(c, "_");
            }
            return param;
        }


        /// <summary>
        /// 
        /// NLog設定のLayoutにて、指定パラメータ(${event-properties:Param})を設定している場合
        /// ログメッセージ以下のパラメータが出力されます
        /// 
        /// Context
        /// ログに含めるプロパティの辞書(プロパティ名 -> プロパティ値)を指定。
        /// 
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="msgType"></param>
        /// <param name="param"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        /// 
        private static bool ZenmetixWriteLogWithParam(string msg, MessageType msgType, Exception ex ,string param)
        {
            //リプレース
            param = ReplaceProhibitCharacters(param);

            
            // Every branch tags the event with the "Param" property, so a layout that uses
            // ${event-properties:Param} can show it. Passing typeof(ZenmetixLogger) as the wrapper
            // type lets NLog skip this class when it resolves call-site information.
            switch (msgType)
            {
                case MessageType.Trace:
                    var elTrace = new LogEventInfo(LogLevel.Trace, logger.Name, msg);
                    elTrace.Properties["Param"] = param;
                    logger.Log(typeof(ZenmetixLogger), elTrace);
                    
                    break;
                case MessageType.Warn:
                    var elWarn = new LogEventInfo(LogLevel.Warn, logger.Name, msg);
                    elWarn.Properties["Param"] = param;
                    logger.Log(typeof(ZenmetixLogger), elWarn);
                    break;
                case MessageType.Error:
                    var elError = new LogEventInfo(LogLevel.Error, logger.Name, msg);
                    elError.Properties["Param"] = param;
                    logger.Log(typeof(ZenmetixLogger), elError);
                    break;
                case MessageType.ErrorException:
                    // This overload carries the exception on the event. The null format provider
                    // and null argument array leave msg without formatting.
                    var elErrorEx = new LogEventInfo(LogLevel.Error, logger.Name,  (IFormatProvider) null, msg, (object[]) null, ex);
                    elErrorEx.Properties["Param"] = param;
                    logger.Log(typeof(ZenmetixLogger), elErrorEx);
                    break;
            }
            
            // Unlike ZenmetixWriteLog, there is no null check and no try/catch here, so NLog
            // exceptions reach the caller unwrapped. An unlisted message type logs nothing and
            // still returns true.
            return true;
        }


        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Trace(string msg, string param)
        {
            // Passing null for the exception is harmless, because only the ErrorException branch
            // reads it.
            return ZenmetixWriteLogWithParam(msg, MessageType.Trace,null ,param);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Warn(string msg, string param)
        {
            return ZenmetixWriteLogWithParam(msg, MessageType.Warn,null,param);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool Error(string msg, string param)
        {
            return ZenmetixWriteLogWithParam(msg, MessageType.Error, null, param);
        }

        /// <summary>
        ///     ログ出力
        /// </summary>
        /// <param name="msg">処理メッセージ</param>
        /// <returns>出力成否</returns>
        public static bool ErrorException(string msg, Exception ex, string param)
        {
            return ZenmetixWriteLogWithParam(msg, MessageType.ErrorException, ex, param);
        }

    }
}
