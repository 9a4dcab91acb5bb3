using System;
using System.Collections.Generic;

namespace TrackIt.Core.Configuration
{
	/// <summary>
	/// Named string values; a name that is not set reads as null.
	/// </summary>
	public class ConfigurationSection
	{
		private readonly Dictionary<String, String> _values = new Dictionary<String, String>();

		public String this[String name]
		{
			get
			{
				String value;
				return _values.TryGetValue(name, out value) ? value : null;
			}
			set
			{
				_values[name] = value;
			}
		}

		public IEnumerable<String> Names
		{
			get { return _values.Keys; }
		}
	}
}
