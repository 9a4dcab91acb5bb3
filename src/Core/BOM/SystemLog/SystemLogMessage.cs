using System;
using System.Collections.Generic;

namespace TrackIt.Core.BOM.SystemLog
{
	/// <summary>
	/// One system log message: metadata ids with their substitution values, for the summary and the details.
	/// </summary>
	public class SystemLogMessage
	{
		/// <summary>
		/// Given when the message is stored.
		/// </summary>
		public long Id { get; set; }

		public Context Context { get; set; }

		public EventType EventType { get; set; }

		public int MetadataId { get; set; }

		public List<String> SubstitutionValues { get; } = new List<String>();

		public int? DetailsMetadataId { get; set; }

		public List<String> DetailsSubstitutionValues { get; } = new List<String>();

		public String Details { get; set; }

		public DateTime CreateDate { get; set; }
	}
}
