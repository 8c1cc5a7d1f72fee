/*
 * Checks that SetEnglishDecimalNumberFormat gives a German thread English digit grouping and
 * decimal point. The euro sign, its placement and the UI culture stay German.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace Tallenex.Pelvodor.Mui.Tests
{
	public class CultureTests
	{
		[Fact]
		public void SetEnglishDecimalNumberFormatChangesOnlyNumberFormat()
		{
			var thread = Thread.CurrentThread;
			CultureInfo culture = thread.CurrentCulture, uiCulture = thread.CurrentUICulture;
			try
			{
				thread.CurrentCulture = new CultureInfo("de-DE");
				thread.CurrentUICulture = new CultureInfo("de-DE");

				Utils.Culture.SetEnglishDecimalNumberFormat();

				Assert.Equal("1,234.5", 1234.5.ToString("N1"));
				Assert.Equal("-1,234.50 €", (-1234.5).ToString("C"));
				Assert.Equal("de-DE", thread.CurrentUICulture.Name);
			}
			finally
			{
				thread.CurrentCulture = culture;
				thread.CurrentUICulture = uiCulture;
			}
		}
	}
}
