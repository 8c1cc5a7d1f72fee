/*
 * Tests the WPF pieces without a running UI. MuiTranslate, parsed through System.Xaml or built in
 * code, wraps the translation in Prefix and Postfix and falls back to a default value or the
 * $(key) marker. Each localized attribute kind exposes its key's text through
 * DescriptionAttribute.
 */
using System.ComponentModel;
using System.Xaml;
using Tallenex.Pelvodor.Mui.WPF.Converters;
using Tallenex.Pelvodor.Mui.WPF.LocalizedAttributes;
using Xunit;

namespace Tallenex.Pelvodor.Mui.Tests
{
	public class Caption
	{
		public string Text { get; set; }
	}

	public enum Choice
	{
		[Localized("buttonAdd", "Add it")] Add,
		/// <summary>
		/// noSuchKey has no resource, so the attribute's default text, "Missing", is expected.
		/// </summary>
		[Localized("noSuchKey", "Missing")] Missing,
		/// <summary>
		/// A null default still gives the translation, because buttonAdd exists.
		/// </summary>
		[LocalizedAttributeSecondary("buttonAdd", null)] Secondary,
	}

	public class WpfTests
	{
		[Fact]
		public void MuiTranslateInXamlAddsPrefixAndPostfix()
		{
			var caption = (Caption)XamlServices.Parse(
				"<Caption xmlns='clr-namespace:Tallenex.Pelvodor.Mui.Tests;assembly=Tallenex.Pelvodor.Mui.Tests'" +
				" xmlns:mui='clr-namespace:Tallenex.Pelvodor.Mui.WPF.Converters;assembly=Tallenex.Pelvodor.Mui'" +
				" Text='{mui:MuiTranslate Key=buttonAdd, Prefix=[, Postfix=]}' />");
			Assert.Equal("[Add]", caption.Text);
		}

		[Fact]
		public void MuiTranslateGivesDefaultValueForMissingKey()
		{
			// ProvideValue works here with a null service provider.
			Assert.Equal("Fallback", new MuiTranslateExtension("noSuchKey", "Fallback").ProvideValue(null));
			// The marker for a missing key is wrapped in Prefix and Postfix like any translation.
			Assert.Equal("<$(noSuchKey)>", new MuiTranslateExtension { Key = "noSuchKey", Prefix = "<", Postfix = ">" }.ProvideValue(null));
		}

		[Theory]
		[InlineData(Choice.Add, "Add")]
		[InlineData(Choice.Missing, "Missing")]
		[InlineData(Choice.Secondary, "Add")]
		public void LocalizedAttributesDescribeTheirKey(Choice choice, string expected)
		{
			var attribute = (DescriptionAttribute)typeof(Choice).GetField(choice.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false)[0];
			Assert.Equal(expected, attribute.Description);
		}
	}
}
