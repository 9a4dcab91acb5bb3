using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// Stores each component's configuration sections as appSettings-like XML files in the application's base directory:
	/// &lt;key&gt;.config, &lt;key&gt;.remote.config and the shipped &lt;key&gt;.default.config.
	/// </summary>
	public static class RampComponentConfiguration
	{
		/// <summary>
		/// The saved configuration, or the default one until a configuration is saved.
		/// </summary>
		public static ConfigurationSection GetComponentConfiguration(String componentKey)
		{
			String path = FilePath(componentKey, "");
			return File.Exists(path) ? Read(path) : GetComponentConfigurationDefault(componentKey);
		}

		public static ConfigurationSection GetComponentRemoteConfiguration(String componentKey)
		{
			return Read(FilePath(componentKey, ".remote"));
		}

		public static ConfigurationSection GetComponentConfigurationDefault(String componentKey)
		{
			return Read(FilePath(componentKey, ".default"));
		}

		public static void SaveComponentConfiguration(String componentKey, ConfigurationSection section)
		{
			Write(FilePath(componentKey, ""), section);
		}

		public static void SaveComponentRemoteConfiguration(String componentKey, ConfigurationSection section)
		{
			Write(FilePath(componentKey, ".remote"), section);
		}

		private static String FilePath(String componentKey, String kind)
		{
			return Path.Combine(AppContext.BaseDirectory, componentKey + kind + ".config");
		}

		/// <summary>
		/// A missing file reads as an empty section.
		/// </summary>
		private static ConfigurationSection Read(String path)
		{
			ConfigurationSection section = new ConfigurationSection();
			if (File.Exists(path))
			{
				foreach (XElement setting in XDocument.Load(path).Root.Elements("add"))
				{
					section[(String)setting.Attribute("key")] = (String)setting.Attribute("value");
				}
			}
			return section;
		}

		private static void Write(String path, ConfigurationSection section)
		{
			new XElement("appSettings", section.Names.Select(name =>
				new XElement("add", new XAttribute("key", name), new XAttribute("value", section[name])))).Save(path);
		}
	}
}
