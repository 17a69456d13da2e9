/*
 * Converts a stored text into a value of a requested type. The constructors record the text, the
 * target type and a format provider. Parse then chooses a conversion by type and stores the
 * outcome in fields that ParseSucceeded and ParseResult expose. Only int, nullable int and string
 * are handled, so any other type leaves ParseSucceeded false.
 */
using System;
using System.Globalization;

namespace JalsaLin
{
    public class Parser
    {
        private string _text;
        private IFormatProvider _formatProvider;
        private Type _type;

        private object _result;
        private bool _isResult;

        public bool ParseSucceeded
        {
            get
            {
                return _isResult;
            }
        }

        public object ParseResult
        {
            get
            {
                return _result;
            }
        }

        public Parser(string text, Type type)
        {
            SetText(text);
            SetType(type);
            _formatProvider = CultureInfo.CurrentCulture;
        }

        public Parser(string text, Type type, IFormatProvider formatProvider)
        {
            SetText(text);
            SetType(type);
            _formatProvider = formatProvider;
        }

        private void SetText(string text)
        {
            this._text = text;
        }

        private void SetType(Type type)
        {
            this._type = type;
        }

        public void Parse()
        {
            GetParsedResult();
        }

        private void GetParsedResult()
        {
            // Nullable int is parsed exactly like int, so a successful result is always a boxed
            // int and never null.
            if (_type == typeof(int) || _type == typeof(int?))
            {
                ParseInt();
            } else if (_type == typeof(string))
            {
                _isResult = true;
                // String targets succeed for any text, null included, and hand it back unchanged.
                _result = _text;
            }
        }

        private void ParseInt()
        {
            int num;
            // Null, empty or out-of-range text such as "2147483648" sets the flag false and leaves
            // _result unchanged.
            _isResult = int.TryParse(_text, out num);
            if (_isResult) 
            {
                _result = num;
            }
        }
    }
}
