/*
 * Lets any code write a system log entry or trigger a purge with a single static call. Every
 * Create overload ends in the seven-argument Create. That overload gets a component from
 * SystemLogFactory with null credentials, fills a SystemLogMessage, stamps it with local time,
 * hands it to the component and then disposes the component. The shorter overloads fill the
 * missing parts with empty arrays and null ids or text. The LocalizedString overload turns
 * localized texts into metadata ids and substitution values.
 */
using System;
using TrackIt.Core.BOM;
using TrackIt.Core.BOM.SystemLog;
using TrackIt.Core.Credential;
using TrackIt.Utility.Common;

namespace TrackIt.Core.SystemLog
{
   /// <summary>
   /// <para>Helper class for dealing with SystemLog messages in code.</para>
   /// 
   /// <para>The purpose of this class is to allow for the dynamic creation of
   /// SystemLog messages from within the code.</para>
   /// 
   /// </summary>
   public class SystemLogHelper
   {
		public static void Create(
			Context context,
			EventType eventType,
			LocalizedString summary,
			LocalizedString details
			)
		{
			// Summary is required; a null details value takes the summary-only branch instead.
			ValueUtility.AssertNotNullObject("summary", summary);

			if (details!=null)
			{
				String detailsText = null;
				// Only a SystemLogLocalizedString carries extra details text; any other details
				// object leaves it null.
				SystemLogLocalizedString systemLogDetails = details as SystemLogLocalizedString;
				if (systemLogDetails != null)
					detailsText = systemLogDetails.DetailsText;

				// A text without metadata is logged under the fixed id 7400, with its plain text
				// as the only substitution value; a text with metadata uses its own UIFieldId and
				// substitution values.
				SystemLogHelper.Create(
					context,
					eventType,
					summary.IsMetadataDefined ? (int)summary.UIFieldId : 7400,
					summary.IsMetadataDefined ? summary.SubstitutionValues : new String[]{ summary.Text },
					details.IsMetadataDefined ? (int)details.UIFieldId : 7400,
					details.IsMetadataDefined ? details.SubstitutionValues : new String[] { details.Text },
					detailsText);
			}
			else
			{
				SystemLogHelper.Create(
					context,
					eventType,
					summary.IsMetadataDefined ? (int)summary.UIFieldId : 7400,
					summary.IsMetadataDefined ? summary.SubstitutionValues : new String[] { summary.Text });
			}
		}

       public static void Create(
		   Context context,
		   EventType eventType,
		   int metadataId
		   )
       {
           // Empty arrays rather than null are passed because the full overload loops over both
           // lists with foreach, which throws on a null array.
           Create(context, eventType, metadataId, new String[0], null, new String[0], null);
       }

       public static void Create(
		   Context context,
		   EventType eventType,
		   int metadataId,
		   String[] substitutionValueList
		   )
       {
           Create(context, eventType, metadataId, substitutionValueList, null, new String[0], null);
       }

       public static void Create(
		   Context context,
		   EventType eventType,
		   int metadataId,
		   String[] substitutionValueList,
		   String details
		   )
       {
           Create(context, eventType, metadataId, substitutionValueList, null, new String[0], details);
       }

       public static void Create(
		   Context context,
		   EventType eventType,
		   int metadataId,
           int? detailsMetadataId,
           String[] detailsSubstitutionValueList
		   )
       {
           Create(context, eventType, metadataId, new String[0], detailsMetadataId, detailsSubstitutionValueList, null);
       }

       public static void Create(
		   Context context,
		   EventType eventType,
		   int metadataId,
           int? detailsMetadataId,
           String[] detailsSubstitutionValueList,
           String details
		   )
       {
           Create(context, eventType, metadataId, new String[0], detailsMetadataId, detailsSubstitutionValueList, details);
       }

        /// <summary>
        /// Create a SystemLog message from within any code
        /// 
        /// This method takes care of creating, initializing and calling the system log component.
        /// </summary>
        public static void Create(
			Context context,
			EventType eventType,
			int metadataId,
			String[] substitutionValueList,
            int? detailsMetadataId,
            String[] detailsSubstitutionValueList,
            String details
			)
        {
            // Get reference to system log component
            using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
            {
                // A caller passing null for either list gets a NullReferenceException from the
                // loops below after the component already exists; the using block still disposes
                // it.
                SystemLogMessage message = new SystemLogMessage();
                message.Context = context;
                message.EventType = eventType;
                message.MetadataId = metadataId;
                message.Details = details;
                message.DetailsMetadataId = detailsMetadataId;
                foreach (String substitutionValue in substitutionValueList)
                {
                    message.SubstitutionValues.Add(substitutionValue);
                }
                foreach (String substitutionValue in detailsSubstitutionValueList)
                {
                    message.DetailsSubstitutionValues.Add(substitutionValue);
                }
                // DateTime.Now gives local time, not UTC.
                message.CreateDate = DateTime.Now;
                systemLog.Create(message);
            }
        }

        /// <summary>
        /// Remove messages older than a given context's Purge Days
        /// </summary>
        public static int Purge(Context systemLogContext)
        {
            // Get reference to system log component
            using (SystemLog systemLog = SystemLogFactory.GetInstance(null))
            {
                // The count returned by the component passes straight through to the caller.
                return systemLog.Purge(systemLogContext);
            }
        }

   }
}
