/*
 * XAML markup extension that returns, when the markup is loaded, a localized string for Key
 * wrapped between Prefix and Postfix.
 */
using System;
using System.Windows.Markup;

namespace Tallenex.Pelvodor.Mui.WPF.Converters
{
    public class MuiTranslateExtension : MarkupExtension
    {
        private string _key;
        private string _defaultValue;

        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get { return this._defaultValue; }
            set { this._defaultValue = value; }
        }

        private string _postfix = "";
        private string _prefix = "";

        public MuiTranslateExtension() { }

        public MuiTranslateExtension(string key, string defaultValue)
        {
            this._key = key;
            this._defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key
        {
            get { return this._key; }
            set { this._key = value; }
        }

        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get { return _postfix; }
            set { _postfix = value; }
        }

        [ConstructorArgument("prefix")]
        public string Prefix
        {
            get { return _prefix; }
            set { _prefix = value; }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // With a default, a missing key yields that default, so Key "save", Prefix "[" and
            // default "Save" give "[Save". Without one, the result is "[$(save)".
            if (_defaultValue != null) return _prefix + Localization.GetString(_key, _defaultValue) + _postfix;
            return _prefix + Localization.GetString(_key) + _postfix;
        }
    }
}
