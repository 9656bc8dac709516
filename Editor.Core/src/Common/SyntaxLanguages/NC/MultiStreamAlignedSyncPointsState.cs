/*
 * Holds the code documents of each stream taking part in multi-stream alignment, as a list fixed
 * at construction. It also holds the property-name constant used for the enabled flag.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.Text;

namespace Editor.Common.SyntaxLanguages.NC
{
    /// <summary>
    /// Holds the stream code documents used for multi-stream alignment.
    /// </summary>
    internal class MultiStreamAlignedSyncPointsState
    {
        #region State data fields...

        public const string MultiStreamAlignedSyncPointsStateEnabledPropertyName = "MultiStreamAlignedSyncPointsState_Enabled";

        #endregion

        #region Constructor...

        public MultiStreamAlignedSyncPointsState(IEnumerable<ICodeDocument> streamCodeDocuments)
        {
            // The sequence is enumerated once into a new array, so later changes to the caller's
            // collection do not change StreamCodeDocuments.
            ICodeDocument[] codeDocumentCopy = streamCodeDocuments == null
                                                   ? null
                                                   : new List<ICodeDocument>(streamCodeDocuments).ToArray();

            // Only a null argument ends up here; an empty sequence is accepted and gives a list of
            // zero documents.
            if (codeDocumentCopy == null)
            {
                throw new ArgumentNullException("streamCodeDocuments");
            }

            StreamCodeDocuments = codeDocumentCopy;
        }
        #endregion

        #region Properties...

        /// <summary>
        /// There is no setter, so the array built in the constructor is the only value this
        /// property ever returns.
        /// </summary>
        public IReadOnlyList<ICodeDocument> StreamCodeDocuments { get; }

        #endregion
    }
}
