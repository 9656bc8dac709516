namespace Editor.Common.SyntaxLanguages.NC.Lexer {
    using System;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;
    using ActiproSoftware.Text.Lexing.Implementation;
    
    
    /// <summary>
    /// Provides methods for <see cref="Int32"/> token IDs found in the NC language.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "17.2.664.0")]
    public class NCTokenId : TokenIdProviderBase {
        
        /// <summary>
        /// LinearArc
        /// </summary>
        public const int LinearArc = 1;
        
        /// <summary>
        /// SyncPoint
        /// </summary>
        public const int SyncPoint = 2;
        
        /// <summary>
        /// Feedrate
        /// </summary>
        public const int Feedrate = 3;
        
        /// <summary>
        /// Spindle
        /// </summary>
        public const int Spindle = 4;
        
        /// <summary>
        /// ZAxis
        /// </summary>
        public const int ZAxis = 5;
        
        /// <summary>
        /// XAxis
        /// </summary>
        public const int XAxis = 6;
        
        /// <summary>
        /// YAxis
        /// </summary>
        public const int YAxis = 7;
        
        /// <summary>
        /// ABCAxis
        /// </summary>
        public const int ABCAxis = 8;
        
        /// <summary>
        /// Rapid
        /// </summary>
        public const int Rapid = 9;
        
        /// <summary>
        /// MCode
        /// </summary>
        public const int MCode = 10;
        
        /// <summary>
        /// Tool
        /// </summary>
        public const int Tool = 11;
        
        /// <summary>
        /// LineTerminator
        /// </summary>
        public const int LineTerminator = 12;
        
        /// <summary>
        /// Whitespace
        /// </summary>
        public const int Whitespace = 13;
        
        /// <summary>
        /// OpenParenthesis
        /// </summary>
        public const int OpenParenthesis = 14;
        
        /// <summary>
        /// CloseParenthesis
        /// </summary>
        public const int CloseParenthesis = 15;
        
        /// <summary>
        /// Operator
        /// </summary>
        public const int Operator = 16;
        
        /// <summary>
        /// RealNumber
        /// </summary>
        public const int RealNumber = 17;
        
        /// <summary>
        /// IntegerNumber
        /// </summary>
        public const int IntegerNumber = 18;
        
        /// <summary>
        /// Default
        /// </summary>
        public const int Default = 19;
        
        /// <summary>
        /// SingleLineCommentText
        /// </summary>
        public const int SingleLineCommentText = 20;
        
        /// <summary>
        /// SingleLineCommentStartDelimiter
        /// </summary>
        public const int SingleLineCommentStartDelimiter = 21;
        
        /// <summary>
        /// SingleLineCommentEndDelimiter
        /// </summary>
        public const int SingleLineCommentEndDelimiter = 22;
        
        /// <summary>
        /// The minimum ID.
        /// </summary>
        public override int MinId {
            get {
                return 1;
            }
        }
        
        /// <summary>
        /// The maximum ID, which is different for every language.
        /// </summary>
        public override int MaxId {
            get {
                return NCTokenId.SingleLineCommentEndDelimiter;
            }
        }
        
        /// <summary>
        /// Returns whether the specified ID is contained within the provider.
        /// </summary>
        public override bool ContainsId(int id) {
            return ((id >= this.MinId) 
                        && (id <= this.MaxId));
        }
        
        /// <summary>
        /// Gets the public static fields declared on this type.
        /// </summary>
        /// <returns>The <see cref="FieldInfo"/>[].</returns>
        private static FieldInfo[] GetFields() {
            // We need to specify the: static, public members
            return typeof(NCTokenId).GetFields(BindingFlags.Static | BindingFlags.Public);
        }
        
        /// <summary>
        /// Returns a description for the specified ID.
        /// </summary>
        /// <param name="id">The numeric ID.</param>
        /// <returns>A description, or <see langword="null"/> if not found.</returns>
        public override string GetDescription(int id) {
            foreach (FieldInfo field in NCTokenId.GetFields()) {
                if (id.Equals(field.GetValue(null))) {
                    object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    if ((attributes != null)) {
                        DescriptionAttribute attribute = ((DescriptionAttribute)(System.Linq.Enumerable.FirstOrDefault<object>(attributes)));
                        if ((attribute != null)) {
                            return attribute.Description;
                        }
                    }
                    return field.Name;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Returns a localization key for the specified ID.
        /// </summary>
        /// <param name="id">The numeric ID.</param>
        /// <returns>The key, or <see langword="null"/> if not found.</returns>
        public override string GetKey(int id) {
            foreach (FieldInfo field in NCTokenId.GetFields()) {
                if (id.Equals(field.GetValue(null))) {
                    return field.Name;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.AxisIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsAxisIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.ABCAxis:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Comment"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsCommentClassificationType(int id) {
            switch (id) {
                case NCTokenId.SingleLineCommentText:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Default"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsDefaultClassificationType(int id) {
            switch (id) {
                case NCTokenId.Default:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Delimiter"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsDelimiterClassificationType(int id) {
            if (((id >= NCTokenId.OpenParenthesis) 
                        && (id <= NCTokenId.CloseParenthesis))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.FeedrateIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsFeedrateIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.Feedrate:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.LinearArcIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsLinearArcIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.LinearArc:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.MCodeIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsMCodeIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.MCode:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Number"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsNumberClassificationType(int id) {
            if (((id >= NCTokenId.RealNumber) 
                        && (id <= NCTokenId.IntegerNumber))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Operator"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsOperatorClassificationType(int id) {
            switch (id) {
                case NCTokenId.Operator:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.Rapid"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsRapidClassificationType(int id) {
            switch (id) {
                case NCTokenId.Rapid:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.SpindleIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsSpindleIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.Spindle:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.SyncPointIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsSyncPointIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.SyncPoint:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.ToolIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsToolIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.Tool:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.XAxisIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsXAxisIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.XAxis:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.YAxisIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsYAxisIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.YAxis:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Determines if the token ID represents a classification type mapped to the <see cref="INCClassificationTypeProvider.ZAxisIdentifier"/>.
        /// </summary>
        /// <param name="id">The token ID to check.</param>
        public static bool IsZAxisIdentifierClassificationType(int id) {
            switch (id) {
                case NCTokenId.ZAxis:
                    return true;
                default:
                    return false;
            }
        }
        
        /// <summary>
        /// Used to assist in providing descriptive text.
        /// </summary>
        private class DescriptionAttribute : Attribute {
            
            private string descriptionValue;
            
            /// <summary>
            /// Initializes a new instance of a <see cref="DescriptionAttribute"/> instance.
            /// </summary>
            /// <param name="descriptionValue">Description text for the id.</param>
            public DescriptionAttribute(string descriptionValue) {
                this.descriptionValue = descriptionValue;
            }
            
            /// <summary>
            /// Gets the description text.
            /// </summary>
            public string Description {
                get {
                    return this.descriptionValue;
                }
            }
        }
    }
}
