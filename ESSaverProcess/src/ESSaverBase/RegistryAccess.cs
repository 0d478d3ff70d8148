/*
 * Reads and writes string values, one subkey per section, under the current user's ESSaver key.
 */
using Microsoft.Win32;

namespace ESSaverBase
{
	/// <summary>
	/// String values under HKEY_CURRENT_USER\Software\ESSaver\&lt;section&gt; (Mono keeps them in files).
	/// </summary>
	public static class RegistryAccess
	{
		private const string Root = @"Software\ESSaver\";

		public static string GetStringRegistryValue(string section, string name, string defaultValue)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Root + section))
			{
				// A missing key or value gives defaultValue; a stored non-string value comes back
				// through ToString.
				object value = key?.GetValue(name);
				return value == null ? defaultValue : value.ToString();
			}
		}

		public static void SetStringRegistryValue(string section, string name, string value)
		{
			// CreateSubKey opens the key for writing and creates it first when needed.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Root + section))
			{
				key.SetValue(name, value);
			}
		}
	}
}
