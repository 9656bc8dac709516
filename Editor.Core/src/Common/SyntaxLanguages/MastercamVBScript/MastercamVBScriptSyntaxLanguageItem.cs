/*
 * Holds a fixed name, description and prototype for one VBScript IntelliSense entry.
 */
using CodeExpert.Shared.Debugger;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript {
    public class MastercamVBScriptSyntaxLanguageItem : IIntellisenseMastercamVBScriptItem {
        /// <summary>
        /// Description and prototype default to empty strings.
        /// </summary>
        public MastercamVBScriptSyntaxLanguageItem(string name, string description = "", string prototype = "") {
            Name = name;
            Description = description;
            Prototype = prototype;
        }

        public string Name { get; }

        public string Description { get; }

        public string Prototype { get; }
    }
}
