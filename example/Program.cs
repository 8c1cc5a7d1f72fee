/*
 * Shows the MUI library at work from the command line. It sets the language from the first
 * argument and prints the translation of each further argument. It then reads an enum member's
 * localized description and parses a XAML snippet whose MuiTranslate extension fills a Caption's
 * Text.
 */
using System;
using System.ComponentModel;
using System.Xaml;
using Tallenex.Pelvodor.Mui;
using Tallenex.Pelvodor.Mui.WPF.LocalizedAttributes;

namespace MuiExample
{
	public enum TreeAction
	{
		[Localized("buttonAddNewTree", "Add tree")] AddNewTree,
	}

	public class Caption
	{
		public string Text { get; set; }
	}

	class Program
	{
		// Usage: Tallenex.Pelvodor.Mui.Example.exe LANGUAGE KEY...
		static void Main(string[] args)
		{
			// With no arguments, args[0] throws before anything is printed.
			Localization.Language = args[0];
			Console.WriteLine("Language: " + Localization.Language);
			for (int i = 1; i < args.Length; i++)
				Console.WriteLine(args[i] + " = " + Localization.GetString(args[i]));

			// The lookup asks for DescriptionAttribute, so it finds the Localized attribute only
			// because that attribute is one.
			var attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(typeof(TreeAction).GetField("AddNewTree"), typeof(DescriptionAttribute));
			Console.WriteLine("TreeAction.AddNewTree = " + attribute.Description);

			// &lt; and &gt; are XML escapes, so the text is wrapped in < and >, for example
			// "<Add>".
			var caption = (Caption)XamlServices.Parse(
				"<Caption xmlns='clr-namespace:MuiExample;assembly=Tallenex.Pelvodor.Mui.Example'" +
				" xmlns:mui='clr-namespace:Tallenex.Pelvodor.Mui.WPF.Converters;assembly=Tallenex.Pelvodor.Mui'" +
				" Text='{mui:MuiTranslate Key=buttonAdd, Prefix=&lt;, Postfix=&gt;}' />");
			Console.WriteLine("XAML Caption.Text = " + caption.Text);
		}
	}
}
