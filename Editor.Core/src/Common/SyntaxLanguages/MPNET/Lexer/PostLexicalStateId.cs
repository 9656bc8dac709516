using System;
using System.Linq;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
	/// <summary>
	/// Provides lexical state IDs for the lexer for the TESTSYNTAXLANGUAGE language.
	/// </summary>
	[GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostLexicalStateId : LexicalStateIdProviderBase
	{

		/// <summary>
		/// An identifier for the Default.
		/// </summary>
		public const int Default = 1;
		/// <summary>
		/// An identifier for the PrimaryString.
		/// </summary>
		[Description("Primary string")]
		public const int PrimaryString = 2;
		/// <summary>
		/// An identifier for the AlternateString.
		/// </summary>
		[Description("Alternate string")]
		public const int AlternateString = 3;
		/// <summary>
		/// An identifier for the SingleLineComment.
		/// </summary>
		[Description("Single-line comment")]
		public const int SingleLineComment = 4;
		/// <summary>
		/// An identifier for the RegionComment.
		/// </summary>
		[Description("Region comment")]
		public const int RegionComment = 5;
		/// <summary>
		/// An identifier for the EndRegionComment.
		/// </summary>
		[Description("EndRegion comment")]
		public const int EndRegionComment = 6;

		/// <summary>
		/// Gets the minimum value for a lexical state ID.
		/// </summary>
		public override int MinId {
			get { return 1; }
		}

		/// <summary>
		/// Gets the maximum value for a lexical state ID.
		/// </summary>
		public override int MaxId {
			get { return 6; }
		}

		/// <summary>
		/// Returns a value indicating if the specified lexical state ID is valid.
		/// </summary>
		/// <param name="id">The lexical state ID.</param>
		/// <returns><c>True</c> if the state ID is valid; otherwise, <c>false</c>.</returns>
		public override bool ContainsId(int id) {
			return ((id >= this.MinId) && (id <= this.MaxId));
		}

		/// <summary>Returns the public static fields of this class.</summary>
		/// <returns>The public static fields.</returns>
		private static FieldInfo[] GetFields() {
			return typeof(PostLexicalStateId).GetFields(BindingFlags.Public | BindingFlags.Static);
		}

		/// <summary>
		/// Gets the description for a specific lexical state ID.
		/// </summary>
		/// <param name="id">The lexical state identifier.</param>
		/// <returns>The description.</returns>
		public override string GetDescription(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null))) {
					var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
					return ((attribute != null) ? ((DescriptionAttribute)attribute).Description : field.Name);
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the lexer key for a specific lexical state ID.
		/// </summary>
		/// <param name="id">The lexical state identifier.</param>
		/// <returns>The lexer key.</returns>
		public override string GetKey(int id) {
			foreach (FieldInfo field in GetFields()) {
				if (id.Equals(field.GetValue(null)))
					return field.Name;
			}
			return null;
		}

		/// <summary>
		/// Provides a description for a lexical state ID.
		/// </summary>
		private class DescriptionAttribute : Attribute {

			private string descriptionValue;

			/// <summary>
			/// Initializes a new instance of the <c>DescriptionAttribute</c> class.
			/// </summary>
			/// <param name="descriptionValue">The description.</param>
			public DescriptionAttribute(string descriptionValue) {
				this.descriptionValue = descriptionValue;
			}

			/// <summary>
			/// Gets the description.
			/// </summary>
			public string Description {
				get { return descriptionValue; }
			}
		}
	}
}
