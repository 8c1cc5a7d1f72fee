using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace Tallenex.Pelvodor.Mui
{
	/// <summary>
	/// Helper class that looks up localized string using .NET resource facility.
	/// </summary>
	public class LocalizationResourceManager
	{
		private ResourceManager _resourceManager = null;
		private CultureInfo _culture = CultureInfo.CurrentCulture;
		private List<String> _debugNotFoundNames = new List<string>();
		private List<String> _debugWrongCultureNames = new List<string>();

		/// <summary>
		/// Creates a new <see cref="LocalizationResourceManager"/> class and initializes
		/// it with specified resource and assembly.
		/// </summary>
		public LocalizationResourceManager(string resourceName, Assembly assembly, CultureInfo culture)
		{
			// Candidate names are tried in order and the first that loads wins, so order decides
			// precedence.
			string assemblyProjectName = assembly.GetName().Name;

			// old format
			//  X.ProjectName.Resources.Application.resources //
			if (_resourceManager == null)
				TryInitResourceManager(assemblyProjectName + ".Resources." + resourceName + "." + resourceName + ".MuiResource", assembly);

			// simplified 
			//  X.ProjectName.ResourceName.resources //
			if (_resourceManager == null)
				TryInitResourceManager(resourceName, assembly);

			// another simplified 
			//  X.ProjectName.ResourceName.MuiResource.resources //
			if (_resourceManager == null)
				TryInitResourceManager(resourceName + ".MuiResource", assembly);

			// A missing attribute gives a null prefix, whose names simply are not found.
			string assemblyTitleName = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute)))?.Title;
			string assemblyProductName = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute)))?.Product;

			// Each prefix is tried with three layouts before moving to the next prefix.
			string[] prefixNames = new[] { assemblyProjectName, assemblyTitleName, assemblyProductName };

			foreach (string prefixName in prefixNames)
			{
				// X.ProductName.ResourceName.MuiResource.resources  //
				if (_resourceManager == null)
					TryInitResourceManager(prefixName + "." + resourceName + ".MuiResource", assembly);

				// X.ProductName.Resources.ResourceName.MuiResource.resources //
				if (_resourceManager == null)
					TryInitResourceManager(prefixName + ".Resources." + resourceName + ".MuiResource", assembly);

				// X.ProductName.Resources.ResourceName.MuiResource.ResourceName.MuiResource.resources //
				if (_resourceManager == null)
					TryInitResourceManager(prefixName + ".Resources." + resourceName + ".MuiResource." + resourceName + ".MuiResource", assembly);
			}
			// The caller catches this and caches the name as not found.
			if (_resourceManager == null)
				throw new Exception("Unable to find any variation of MUI resource name '" + resourceName + "' in assembly '" + assembly.GetName().Name + "'.");
			// The culture is only stored once a manager was found.
			_culture = culture;
		}

		void TryInitResourceManager(string resourceFullName, Assembly assembly)
		{
			try
			{
				_resourceManager = new ResourceManager(resourceFullName, assembly);
				// ResourceManager construction does not check that the resource exists; this probe
				// lookup forces loading so a wrong name throws here. The key need not exist, since
				// a missing key only returns null.
				_resourceManager.GetString("globalCaptionVoid");
			}
			catch
			{
				_resourceManager = null;
			}
		}

        /// <summary>
        /// Gets actual resource manager within current localization class.
        /// </summary>
        public ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

		/// <summary>
		/// Gets or sets culture used for lookups.
		/// </summary>
		public CultureInfo Culture
		{
			get { return _culture; }
			set { _culture = value; }
		}

		/// <summary>
		/// Returns a localized value of the named resource.
		/// </summary>
		public string GetString(string name)
		{
			// Lookups use this manager's culture, not the thread culture.
			string str = _resourceManager.GetString(name, _culture);
			if (str != null)
				str = str.Replace("\\n", Environment.NewLine);
			return str;
		}

		/// <summary>
		/// Returns a localized value (image) of the named resource.
		/// </summary>
		/// <param name="name">The name of the resource to get.</param>
		public Bitmap GetMuiImage(string name)
		{
			// Throws if the resource exists but is not a Bitmap; a missing name gives null.
			return (Bitmap)_resourceManager.GetObject(name, _culture);
		}
	}
	public class AcMuiHack
	{
	}
}
