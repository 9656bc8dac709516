/*
 * Declares the classification types of the NC language, one get-only property per kind of token or
 * mark.
 */
namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using ActiproSoftware.Text;

    /// <summary>
    /// The classification types of the NC language, one for each kind of token and mark.
    /// </summary>
    public interface INCClassificationTypeProvider {
        IClassificationType AxisIdentifier { get; }
        IClassificationType Comment { get; }
        IClassificationType Default { get; }
        IClassificationType Delimiter { get; }
        IClassificationType FeedrateIdentifier { get; }
        IClassificationType Keyword { get; }
        IClassificationType LinearArcIdentifier { get; }
        IClassificationType MCodeIdentifier { get; }
        IClassificationType Number { get; }
        IClassificationType Operator { get; }
        IClassificationType Rapid { get; }
        IClassificationType SpindleIdentifier { get; }
        /// <summary>
        /// EditorModule reads SyncPointConnectionLine and SyncPointMultiStreamLineHighlight from
        /// NCClassificationTypeProvider to look up the highlighting styles it hands to the NC view
        /// adornment managers.
        /// </summary>
        IClassificationType SyncPointConnectionLine { get; }
        IClassificationType SyncPointIdentifier { get; }
        IClassificationType SyncPointMultiStreamLineHighlight { get; }
        IClassificationType ToolIdentifier { get; }
        /// <summary>
        /// The per-axis types for X, Y and Z sit beside the general AxisIdentifier.
        /// </summary>
        IClassificationType XAxisIdentifier { get; }
        IClassificationType YAxisIdentifier { get; }
        IClassificationType ZAxisIdentifier { get; }
    }
}
