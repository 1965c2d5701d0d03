/*
 * A XAML markup extension that looks up a localized string once, when the markup is loaded, from a
 * key and an optional fallback, then appends a suffix and can uppercase the result.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace GarroRio.SmartBrowser.Mui.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                _defaultValue = value;
            }
        }

        /// <summary>
        /// Starts empty, so an unset suffix leaves the looked-up text unchanged.
        /// </summary>
        private string _postfix = "";

        public TranslateExtension() { }

        public TranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get
            {
                return _postfix;
            }
            set
            {
                _postfix = value;
            }
        }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Only a null fallback selects the single-argument lookup; an empty fallback still
            // goes through the two-argument overload.
            string s = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;
            if (ToUpper)
            {
                // Runs after the suffix is appended, so the suffix is uppercased too, using
                // current-culture casing rules.
                s = s.ToUpper();
            }
            return s;
        }
    }
}
