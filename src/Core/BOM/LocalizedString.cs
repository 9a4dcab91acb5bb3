using System;

namespace TrackIt.Core.BOM
{
	/// <summary>
	/// A text for the user: plain, or the UI field of metadata it comes from with its substitution values.
	/// </summary>
	public class LocalizedString
	{
		public String Text { get; set; }

		/// <summary>
		/// Set when the string comes from metadata.
		/// </summary>
		public int? UIFieldId { get; set; }

		public bool IsMetadataDefined
		{
			get { return UIFieldId.HasValue; }
		}

		public String[] SubstitutionValues { get; set; }
	}
}
