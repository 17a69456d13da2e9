/*
 * Converts a message and its mode to and from one device setting string. When a mode is present,
 * it follows the text after a form-feed separator. Subclasses choose the mode enum and which value
 * counts as no mode.
 */
using System;
using RalmeDex.Programming;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public abstract class MessageConfigurationBase : ProgrammingComplexType
    {
        private const string FormatTemplate = "{0}{2}{1}";
        private const string MessageVibeModeSeparator = "\f";
        private const int MessageIndex = 0;
        private const int ModeIndex = 1;

        public abstract Enum GetMode();
        public abstract void SetMode(Enum mode);

        protected abstract Type GetModeType();
        protected abstract Enum GetEmptyModeValue();

        public string Message { get; set; }

        public override string GetProgrammingValue(object container)
        {
            if (!GetMode().Equals(GetEmptyModeValue()))
            {
                // Placeholders 0, 2, 1 give message, separator, then mode: text Hello with a mode
                // whose programming value is 2 becomes Hello\f2.
                return string.Format(FormatTemplate, Message, GetEnumProgrammingValue(GetMode()), MessageVibeModeSeparator);
            }
            else
            {
                return Message;
            }
        }

        public override void SetValue(string settingValue, object container)
        {
            // Null or empty text leaves Message and the mode unchanged.
            if (string.IsNullOrEmpty(settingValue))
            {
                return;
            }
            
            string[] stringSeparators = new string[] { MessageVibeModeSeparator };
            var items = settingValue.Split(stringSeparators, StringSplitOptions.None);
            Message = items[MessageIndex];

            // Parts after the second are ignored; text without a separator keeps the whole string
            // as Message.
            bool isMode = items.Length > 1;
            Enum value = null;

            if (isMode)
            {
                var modeValue = items[ModeIndex];
                value = (Enum)GetEnumValueForProgrammingValue(modeValue, GetModeType());                
            }
            
            // A missing or unparsed mode falls back to the empty mode, so Hello reads back as
            // Hello with KeyPad in both message subclasses.
            SetMode(value ?? GetEmptyModeValue());
        }
    }
}
