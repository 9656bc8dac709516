using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using Editor.ImportExport;
using Editor.NCConfiguration;
using DorririaExtensions.ImportExport.Serialization;

namespace Editor.Services.BlockNumbering
{
    /// <summary>
    /// Adds and removes leading block numbers in text documents, using the BlockNumbering settings
    /// of an NC configuration.
    /// </summary>
    public interface IBlockNumberingManager
    {
        /// <summary>
        /// Inserts block numbers into the <paramref name="document"/>
        /// using the specified <paramref name="ncconfiguration"/>.
        /// </summary>
        /// <param name="document">The <see cref="ITextDocument"/> where block numbers will be inserted.</param>
        /// <param name="ncconfiguration">
        /// The <see cref="Editor.NCConfiguration.NCConfiguration"/>, whose <see cref="BlockNumberingSettings"/>
        /// will be used to insert block numbers.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="document"/> or <paramref name="ncconfiguration"/> is <see langword="null"/>.
        /// </exception>
        void InsertBlockNumbers(ITextDocument document, Editor.NCConfiguration.NCConfiguration ncconfiguration);
        
        /// <summary>
        /// Inserts block numbers into the <paramref name="documents"/>
        /// using the specified <paramref name="ncconfiguration"/>.
        /// </summary>
        /// <param name="documents">
        /// A collection of <see cref="ITextDocument"/> objects where
        /// block numbers will be inserted.
        /// </param>
        /// <param name="ncconfiguration">
        /// The <see cref="Editor.NCConfiguration.NCConfiguration"/>, whose <see cref="BlockNumberingSettings"/>
        /// will be used to insert block numbers.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="documents"/> or <paramref name="ncconfiguration"/> is <see langword="null"/>.
        /// </exception>
        void InsertBlockNumbers(IEnumerable<ITextDocument> documents, Editor.NCConfiguration.NCConfiguration ncconfiguration);

        /// <summary>
        /// Removes block numbers from the <paramref name="document"/>
        /// using the specified <paramref name="ncconfiguration"/>.
        /// </summary>
        /// <param name="document">The <see cref="ITextDocument"/> where block numbers will be removed.</param>
        /// <param name="ncconfiguration">
        /// The <see cref="Editor.NCConfiguration.NCConfiguration"/>, whose <see cref="BlockNumberingSettings"/>
        /// will be used to remove block numbers.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="document"/> or <paramref name="ncconfiguration"/> is <see langword="null"/>.
        /// </exception>
        void RemoveBlockNumbers(ITextDocument document, Editor.NCConfiguration.NCConfiguration ncconfiguration);
    }
}
