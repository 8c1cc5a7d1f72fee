/*
 * Restores or adjusts the calling thread's culture settings, reading the culture that a newly
 * created, never-started thread reports as the baseline each method works from.
 */
using System.Globalization;
using System.Threading;


namespace Tallenex.Pelvodor.Mui.Utils {
	
	public class Culture {


		public static void ResetCurrentCultureToOriginal() {
			
			var unstartedThread = new Thread(EmptyThreadMethod);
			
			Thread.CurrentThread.CurrentCulture   = unstartedThread.CurrentCulture;
			Thread.CurrentThread.CurrentUICulture = unstartedThread.CurrentUICulture;
			
		}
		
		
		public static void SetEnglishDecimalNumberFormat() {
			
			// Starts from that baseline culture rather than the current one, and clones it and its
			// number format so the separator setters can write without altering the shared
			// instances.
			var culture = GetOriginalCulture().Clone() as CultureInfo;
			var format  = (NumberFormatInfo)culture.NumberFormat.Clone();

			format.CurrencyDecimalSeparator = ".";
			format.CurrencyGroupSeparator   = ",";
			format.NumberDecimalSeparator   = ".";
			format.NumberGroupSeparator     = ",";
			format.PercentDecimalSeparator  = ".";
			format.PercentGroupSeparator    = ",";

			culture.NumberFormat = format;

			// Only the formatting culture changes, so the UI culture is kept; with a German
			// baseline, 1234.5 then prints as "1,234.5" instead of "1.234,5".
			Thread.CurrentThread.CurrentCulture = culture;

		}
		
		
		public static CultureInfo GetOriginalCulture() {
			
			var unstartedThread = new Thread(EmptyThreadMethod);
			
			return unstartedThread.CurrentCulture;
			
		}
		
		
		public static CultureInfo GetOriginalUICulture() {
			
			var unstartedThread = new Thread(EmptyThreadMethod);
			
			return unstartedThread.CurrentUICulture;
			
		}
		
		
		// This member is used only to create a Thread object.  
		// The new thread will have the original user's culture.
		private static void EmptyThreadMethod() { }

	}
}
