/*
 * Tests Localization's static API. GetString reads the library's own strings and returns the
 * default or a $(key) marker for a missing key. Setting Language changes Culture, a null language
 * is ignored, and an unknown name throws.
 */
using System.Globalization;
using Xunit;

// Localization keeps its culture and its managers in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tallenex.Pelvodor.Mui.Tests
{
	public class LocalizationTests
	{
		[Fact]
		public void GetStringReadsTheLibrarysResource()
		{
			Assert.Equal("Add", Localization.GetString("buttonAdd"));
			Assert.Equal("Add", Localization.GetString("buttonAdd", "x"));
			Assert.Equal("Are you sure you want to remove these items from the tree: {0}", Localization.GetString("labelRemoveTree"));
			// Here the expected line break is a bare \n, not Environment.NewLine.
			Assert.EndsWith("system type.\nPlease decide if you want to proceed.", Localization.GetString("labelAddNewClassificationTable"));
		}

		[Fact]
		public void MissingKeyGivesDefaultOrMarker()
		{
			Assert.Equal("$(noSuchKey)", Localization.GetString("noSuchKey"));
			Assert.Equal("fallback", Localization.GetString("noSuchKey", "fallback"));
			// An empty default counts as none, so the marker comes back instead.
			Assert.Equal("$(noSuchKey)", Localization.GetString("noSuchKey", ""));
		}

		[Fact]
		public void LanguageSwitchesCulture()
		{
			CultureInfo original = Localization.Culture;
			try
			{
				Localization.Language = "de";
				Assert.Equal("de", Localization.Language);
				Assert.Equal("de", Localization.Culture.Name);
				Assert.Equal("Add", Localization.GetString("buttonAdd"));

				Localization.Language = null;
				Assert.Equal("de", Localization.Language);

				Assert.Throws<CultureNotFoundException>(() => Localization.Language = "no-such-culture-xyz");
			}
			finally
			{
				// Restoring Culture rather than Language puts back the exact original culture,
				// since the static state outlives this test.
				Localization.Culture = original;
			}
		}
	}
}
