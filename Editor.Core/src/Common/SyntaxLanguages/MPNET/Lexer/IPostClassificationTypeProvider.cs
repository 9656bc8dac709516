/*
 * Declares the classification types of the post language, one get-only property per kind of token.
 * PostTokenTagger takes an implementation of it and throws ArgumentNullException when given null.
 */
namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
    using ActiproSoftware.Text;

    /// <summary>
    /// The classification types of the post language, one for each kind of token.
    /// </summary>
    public interface IPostClassificationTypeProvider
    {
        IClassificationType Comment { get; }
        IClassificationType Delimiter { get; }
        IClassificationType Identifier { get; }
        IClassificationType KeywordIndexer { get; }
        IClassificationType KeywordLine { get; }
        IClassificationType KeywordOperator { get; }
        /// <summary>
        /// The post block, output callback, set callback and machine layer starts pair with a
        /// single block end type.
        /// </summary>
        IClassificationType KeywordPostBlockStart { get; }
        IClassificationType KeywordOutputCallBackStart { get; }
        IClassificationType KeywordSetCallBackStart { get; }
        IClassificationType KeywordMachineLayerStart { get; }
        IClassificationType KeywordBlockEnd { get; }
        IClassificationType KeywordApi { get; }
        IClassificationType KeywordBoolean { get; }
        /// <summary>
        /// The buffer and job setup parameter keywords have types separate from the general Api
        /// keyword type.
        /// </summary>
        IClassificationType KeywordBufferParameter { get; }
        IClassificationType KeywordJobSetupParameter { get; }
        IClassificationType KeywordLineContinuation { get; }
        IClassificationType KeywordLogic { get; }
        IClassificationType KeywordOverride { get; }
        IClassificationType KeywordPythonMath { get; }
        IClassificationType Number { get; }
        IClassificationType Operator { get; }
        IClassificationType Region { get; }
        /// <summary>
        /// KeywordAllTokenState keeps its name as it stands, with no other member to pair with.
        /// </summary>
        IClassificationType KeywordAllTokenState { get; }
        IClassificationType String { get; }
        /// <summary>
        /// Formats have system, user and override types. Post blocks and tokens have system and
        /// user types, each with an override form.
        /// </summary>
        IClassificationType FormatsOverride { get; }
        IClassificationType FormatsSystem { get; }
        IClassificationType FormatsUser { get; }
        IClassificationType PostBlocksOverrideSystem { get; }
        IClassificationType PostBlocksOverrideUser { get; }
        IClassificationType PostBlocksSystem { get; }
        IClassificationType PostBlocksUser { get; }
        IClassificationType TokensOverrideSystem { get; }
        IClassificationType TokensOverrideUser { get; }
        IClassificationType TokenSystem { get; }
        IClassificationType TokenUser { get; }
    }
}
