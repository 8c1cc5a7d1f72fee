/*
 * Static string lookup that maps a resource name to a cached LocalizationResourceManager built
 * from the executing assembly, reads the named string in one shared culture, and falls back to a
 * default or a "$(name)" placeholder. Setting Culture or Language pushes the new culture into
 * every non-null cached manager, so managers created earlier follow the change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Tallenex.Pelvodor.Mui
{
	/// <summary>
	/// This class helps to localize strings.
	/// </summary>
	public class Localization
	{
		/// <summary>
		/// Gets or sets language.
		/// </summary>
		public static string Language
		{
			get { return Culture.TwoLetterISOLanguageName; }
			set
			{
				// A null language is ignored and the current culture is kept.
				if (value != null) Culture = CultureInfo.GetCultureInfo(value);
			}
		}

		private static CultureInfo _culture = null;

		/// <summary>
		/// Gets or sets culture.
		/// </summary>
		public static CultureInfo Culture
		{
			get
			{
				// The first read captures CurrentCulture, and later changes to the thread culture
				// do not affect it.
				if (_culture == null)
					_culture = CultureInfo.CurrentCulture;
				return _culture;
			}

			set
			{
				_culture = value;
				foreach (LocalizationResourceManager rm in _managers.Values)
				{
					if (rm != null) rm.Culture = _culture;
				}
			}
		}

		private static readonly Assembly _assembly = Assembly.GetExecutingAssembly();
		private static Dictionary<string, LocalizationResourceManager> _managers = new Dictionary<string, LocalizationResourceManager>();

		private static LocalizationResourceManager GetManager(string resourceName)
		{
			string resName = resourceName;
			// A null, empty or whitespace-only name falls back to the assembly's simple name.
			if (resName == null || string.IsNullOrEmpty(resName.Trim())) resName = _assembly.GetName().Name;
			// A leading '&' is replaced by the assembly name: "&Strings" in assembly "App" becomes
			// "App.Strings".
			if (resName[0] == '&')
				resName = _assembly.GetName().Name + "." + resName.Substring(1); // Assembly.ProjectName.ProjectName.Resources.[ResourceKeyName]
			string key = _assembly.FullName + " --- " + resName;
			if (_managers.ContainsKey(key))
				return _managers[key];

			LocalizationResourceManager rm = null;
			try
			{
				rm = new LocalizationResourceManager(resName, _assembly, Culture);
				_managers[key] = rm;
			}
			catch (Exception)
			{
				// Caching null for a failed name makes later calls return null from the cache
				// without trying again.
				_managers[key] = rm;
				return null;
			}

			if (rm == null) return null;
			// _culture is already set, because Culture was read when the manager was constructed.
			rm.Culture = _culture;
			return rm;
		}

		private static string GetStringFromResource(string name, string resourceName)
		{
			LocalizationResourceManager mgr = GetManager(resourceName);
			if (mgr != null)
				return mgr.GetString(name);
			return null;
		}

		/// <summary>
		/// Returns a localized value of the named resource.
		/// </summary>
		public static string GetString(string name)
		{
			return GetString(name, null, null, false);
		}

		/// <summary>
		/// Returns a localized value of the named resource and if not found returns specified default.
		/// </summary>
		public static string GetString(string name, string defaultValue)
		{
			return GetString(name, defaultValue, null, false);
		}

		private static string GetString(string name, string defaultValue, string resourceName, bool canReturnEmptyString)
		{
			string res = GetStringFromResource(name, resourceName);
			if (res == null && defaultValue != null) res = defaultValue;
			// Through the public overloads canReturnEmptyString is false, so a missing key "title"
			// with no default, or with an empty default, gives "$(title)".
			if ((res == null || res == "") && !canReturnEmptyString)
				res = "$(" + name + ")";
			return res;
		}

	}
}
