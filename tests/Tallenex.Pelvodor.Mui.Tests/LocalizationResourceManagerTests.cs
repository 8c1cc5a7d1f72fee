/*
 * Tests LocalizationResourceManager against resources embedded in the test assembly under the base
 * name Sample. It covers a string, an image and null for a missing key. It also checks that an
 * exception names the base name when no resource matches.
 */
using System;
using System.Globalization;
using Xunit;

namespace Tallenex.Pelvodor.Mui.Tests
{
	public class LocalizationResourceManagerTests
	{
		[Fact]
		public void FindsCallersResourceWithStringsAndImages()
		{
			var rm = new LocalizationResourceManager("Sample", typeof(LocalizationResourceManagerTests).Assembly, CultureInfo.GetCultureInfo("en-US"));

			Assert.Equal("First" + Environment.NewLine + "Second", rm.GetString("twoLines"));
			Assert.Null(rm.GetString("noSuchKey"));
			// The image is disposable, so the using block releases it once its 3×2 size is
			// checked.
			using (var image = rm.GetMuiImage("dot"))
			{
				Assert.Equal(3, image.Width);
				Assert.Equal(2, image.Height);
			}
		}

		[Fact]
		public void UnknownResourceNameThrows()
		{
			var ex = Assert.Throws<Exception>(() => new LocalizationResourceManager("NoSuch", typeof(LocalizationResourceManagerTests).Assembly, CultureInfo.InvariantCulture));
			Assert.StartsWith("Unable to find any variation of MUI resource name 'NoSuch'", ex.Message);
		}
	}
}
