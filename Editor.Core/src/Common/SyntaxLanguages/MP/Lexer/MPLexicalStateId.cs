/*
 * Numbers the MP lexer's states from 1 to 6 and maps a state id back to a name by reflecting over
 * this class's public constants. MinId and MaxId bound the range checked by ContainsId, so a new
 * state must lie between them or MaxId must move.
 */
using System.ComponentModel;
using System.Reflection;
using ActiproSoftware.Text.Lexing.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.Lexer
{
    public class MPLexicalStateId : LexicalStateIdProviderBase
    {
        public const int Default = 1;
        public const int PreprocessorDirective = 2;
        public const int PreprocessorDirectiveComment = 3;
        public const int PrimaryString = 4;
        public const int SingleLineComment = 5;
        public const int MultiLineComment = 6;

        public override int MinId
        {
            get { return Default; }
        }

        public override int MaxId
        {
            get { return MultiLineComment; }
        }

        public override bool ContainsId(int id)
        {
            return (id >= MinId && id <= MaxId);
        }

        /// <summary>
        /// Scans the public static fields for one whose value equals the id. It returns that
        /// field's Description attribute text, or the field name when it has none; for example 4
        /// gives "PrimaryString", and an id outside 1 to 6 gives null.
        /// </summary>
        public override string GetDescription(int id)
        {
            var fields = typeof(MPLexicalStateId).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var fieldInfo in fields)
            {
                if (id.Equals(fieldInfo.GetValue(null)))
                {
                    object[] attributes = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if (attributes.Length == 0)
                        return fieldInfo.Name;
                    else
                        return ((DescriptionAttribute)attributes[0]).Description;
                }
            }

            return null;
        }

        /// <summary>
        /// Same scan as GetDescription, but always returns the field name and ignores any
        /// Description attribute.
        /// </summary>
        public override string GetKey(int id)
        {
            var fields = typeof(MPLexicalStateId).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var fieldInfo in fields)
            {
                if (id.Equals(fieldInfo.GetValue(null)))
                    return fieldInfo.Name;
            }

            return null;
        }
    }
}
