/*
 * Two description attributes store a resource key as the base description and resolve it through
 * Localization each time Description is read, so the text follows the current culture.
 */
using System.Windows.Markup;

namespace Tallenex.Pelvodor.Mui.WPF.LocalizedAttributes
{
    /// <summary>
    /// Localized description attribute.
    /// </summary>
    public class LocalizedAttribute : System.ComponentModel.DescriptionAttribute
    {
        string _defaultValue;

        public LocalizedAttribute(string displayNameKey, string defaultValue)
            : base(displayNameKey)
        {
            _defaultValue = defaultValue;
        }

        public override string Description
        {
            get
            {
                // DescriptionValue holds the key passed to the constructor. A missing key returns
                // the default, or "$(key)" when the default is null or empty.
                return Localization.GetString(this.DescriptionValue, _defaultValue);
            }
        }
    }

    public class LocalizedAttributeSecondary : System.ComponentModel.DescriptionAttribute
    {
        string _defaultValue;

        public LocalizedAttributeSecondary(string displayNameKey, string defaultValue)
            : base(displayNameKey)
        {
            _defaultValue = defaultValue;
        }

        public override string Description
        {
            get
            {
                return Localization.GetString(this.DescriptionValue, _defaultValue);
            }
        }
    }
}
