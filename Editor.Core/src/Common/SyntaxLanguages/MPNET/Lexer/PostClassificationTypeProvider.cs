using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using System.Windows.Media;

namespace Editor.Common.SyntaxLanguages.MPNET.Lexer
{
	[System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostClassificationTypeProvider : IPostClassificationTypeProvider
	{
		private readonly IHighlightingStyleRegistry registryValue;
		private IClassificationType commentValue;
		private IClassificationType delimiterValue;
		private IClassificationType identifierValue;
		private IClassificationType indexerValue;
		private IClassificationType keywordValue;
		private IClassificationType keywordOperatorValue;
		private IClassificationType keywordPostBlockStartValue;
		private IClassificationType keywordOutputCallBackStartValue;
		private IClassificationType keywordSetCallBackStartValue;
		private IClassificationType keywordMachineLayerStartValue;
		private IClassificationType keywordBlockEndValue;
		private IClassificationType keywordApiValue;
		private IClassificationType keywordBooleanValue;
		private IClassificationType keywordBufferParameterValue;
		private IClassificationType keywordJobSetupParameterValue;
		private IClassificationType keywordLineContinuationValue;
		private IClassificationType keywordLogicValue;
		private IClassificationType keywordOverrideValue;
		private IClassificationType keywordPythonMathValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType regionValue;
		private IClassificationType stateValue;
		private IClassificationType stringValue;
		private IClassificationType postBlocksOverrideSystemValue;
		private IClassificationType postBlocksOverrideUserValue;
		private IClassificationType postBlocksSystemValue;
		private IClassificationType postBlocksUserValue;
		private IClassificationType tokensOverrideSystemValue;
		private IClassificationType tokensOverrideUserValue;
		private IClassificationType tokenSystemValue;
		private IClassificationType tokenUserValue;
		private IClassificationType formatsOverrideValue;
		private IClassificationType formatsSystemValue;
		private IClassificationType formatsUserValue;
		
		public PostClassificationTypeProvider() : this(null)
		{
		}
		
		public PostClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
		{
			this.registryValue = targetRegistry ?? ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.AmbientHighlightingStyleRegistry.Instance;
		}
		
		public IClassificationType Comment
		{
			get
			{
				if (object.ReferenceEquals(this.commentValue, null))
				{
					this.commentValue = this.registryValue.GetClassificationType("Comment");
					if (object.ReferenceEquals(this.commentValue, null))
					{
						this.commentValue = new ClassificationType("Comment", PostClassificationTypeProviderStrings.IClassificationTypeComment);
						this.registryValue.Register(this.commentValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 128, 0)), null, null, true, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.commentValue;
			}
		}
		
		public IClassificationType Delimiter
		{
			get
			{
				if (object.ReferenceEquals(this.delimiterValue, null))
				{
					this.delimiterValue = this.registryValue.GetClassificationType("Delimiter");
					if (object.ReferenceEquals(this.delimiterValue, null))
					{
						this.delimiterValue = new ClassificationType("Delimiter", PostClassificationTypeProviderStrings.IClassificationTypeDelimiter);
						this.registryValue.Register(this.delimiterValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 19, 180, 4)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.delimiterValue;
			}
		}
		
		public IClassificationType Identifier
		{
			get
			{
				if (object.ReferenceEquals(this.identifierValue, null))
				{
					this.identifierValue = this.registryValue.GetClassificationType("Identifier");
					if (object.ReferenceEquals(this.identifierValue, null))
					{
						this.identifierValue = new ClassificationType("Identifier", PostClassificationTypeProviderStrings.IClassificationTypeIdentifier);
						this.registryValue.Register(this.identifierValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.identifierValue;
			}
		}
		
		public IClassificationType KeywordIndexer
		{
			get
			{
				if (object.ReferenceEquals(this.indexerValue, null))
				{
					this.indexerValue = this.registryValue.GetClassificationType("KeywordIndexer");
					if (object.ReferenceEquals(this.indexerValue, null))
					{
						this.indexerValue = new ClassificationType("KeywordIndexer", PostClassificationTypeProviderStrings.IClassificationTypeIndexer);
						this.registryValue.Register(this.indexerValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 62, 196, 105)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.indexerValue;
			}
		}
		
		public IClassificationType KeywordLine
		{
			get
			{
				if (object.ReferenceEquals(this.keywordValue, null))
				{
					this.keywordValue = this.registryValue.GetClassificationType("KeywordLine");
					if (object.ReferenceEquals(this.keywordValue, null))
					{
						this.keywordValue = new ClassificationType("KeywordLine", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLine);
						this.registryValue.Register(this.keywordValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordValue;
			}
		}
		
		public IClassificationType KeywordOperator
		{
			get
			{
				if (object.ReferenceEquals(this.keywordOperatorValue, null))
				{
					this.keywordOperatorValue = this.registryValue.GetClassificationType("KeywordOperator");
					if (object.ReferenceEquals(this.keywordOperatorValue, null))
					{
						this.keywordOperatorValue = new ClassificationType("KeywordOperator", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOperator);
						this.registryValue.Register(this.keywordOperatorValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 79, 62, 235)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordOperatorValue;
			}
		}
		
		public IClassificationType KeywordPostBlockStart
		{
			get
			{
				if (object.ReferenceEquals(this.keywordPostBlockStartValue, null))
				{
					this.keywordPostBlockStartValue = this.registryValue.GetClassificationType("KeywordPostBlockStart");
					if (object.ReferenceEquals(this.keywordPostBlockStartValue, null))
					{
						this.keywordPostBlockStartValue = new ClassificationType("KeywordPostBlockStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordPostBlockStart);
						this.registryValue.Register(this.keywordPostBlockStartValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordPostBlockStartValue;
			}
		}
		
		public IClassificationType KeywordOutputCallBackStart
		{
			get
			{
				if (object.ReferenceEquals(this.keywordOutputCallBackStartValue, null))
				{
					this.keywordOutputCallBackStartValue = this.registryValue.GetClassificationType("KeywordOutputCallBackStart");
					if (object.ReferenceEquals(this.keywordOutputCallBackStartValue, null))
					{
						this.keywordOutputCallBackStartValue = new ClassificationType("KeywordOutputCallBackStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOutputCallBackStart);
						this.registryValue.Register(this.keywordOutputCallBackStartValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordOutputCallBackStartValue;
			}
		}
		
		public IClassificationType KeywordSetCallBackStart
		{
			get
			{
				if (object.ReferenceEquals(this.keywordSetCallBackStartValue, null))
				{
					this.keywordSetCallBackStartValue = this.registryValue.GetClassificationType("KeywordSetCallBackStart");
					if (object.ReferenceEquals(this.keywordSetCallBackStartValue, null))
					{
						this.keywordSetCallBackStartValue = new ClassificationType("KeywordSetCallBackStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordSetCallBackStart);
						this.registryValue.Register(this.keywordSetCallBackStartValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordSetCallBackStartValue;
			}
		}
		
		public IClassificationType KeywordMachineLayerStart
		{
			get
			{
				if (object.ReferenceEquals(this.keywordMachineLayerStartValue, null))
				{
					this.keywordMachineLayerStartValue = this.registryValue.GetClassificationType("KeywordMachineLayerStart");
					if (object.ReferenceEquals(this.keywordMachineLayerStartValue, null))
					{
						this.keywordMachineLayerStartValue = new ClassificationType("KeywordMachineLayerStart", PostClassificationTypeProviderStrings.IClassificationTypeKeywordMachineLayerStart);
						this.registryValue.Register(this.keywordMachineLayerStartValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordMachineLayerStartValue;
			}
		}
		
		public IClassificationType KeywordBlockEnd
		{
			get
			{
				if (object.ReferenceEquals(this.keywordBlockEndValue, null))
				{
					this.keywordBlockEndValue = this.registryValue.GetClassificationType("KeywordBlockEnd");
					if (object.ReferenceEquals(this.keywordBlockEndValue, null))
					{
						this.keywordBlockEndValue = new ClassificationType("KeywordBlockEnd", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBlockEnd);
						this.registryValue.Register(this.keywordBlockEndValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 0, 0, 255)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordBlockEndValue;
			}
		}
		
		public IClassificationType KeywordApi
		{
			get
			{
				if (object.ReferenceEquals(this.keywordApiValue, null))
				{
					this.keywordApiValue = this.registryValue.GetClassificationType("API");
					if (object.ReferenceEquals(this.keywordApiValue, null))
					{
						this.keywordApiValue = new ClassificationType("API", PostClassificationTypeProviderStrings.IClassificationTypeApi);
						this.registryValue.Register(this.keywordApiValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 120, 196, 230)), null, true, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.keywordApiValue;
			}
		}
		
		public IClassificationType KeywordBoolean
		{
			get
			{
				if (object.ReferenceEquals(this.keywordBooleanValue, null))
				{
					this.keywordBooleanValue = this.registryValue.GetClassificationType("KeywordBoolean");
					if (object.ReferenceEquals(this.keywordBooleanValue, null))
					{
						this.keywordBooleanValue = new ClassificationType("KeywordBoolean", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBoolean);
						this.registryValue.Register(this.keywordBooleanValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 249, 19, 47)), null, true, true, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordBooleanValue;
			}
		}
		
		public IClassificationType KeywordBufferParameter
		{
			get
			{
				if (object.ReferenceEquals(this.keywordBufferParameterValue, null))
				{
					this.keywordBufferParameterValue = this.registryValue.GetClassificationType("KeywordBufferParameter");
					if (object.ReferenceEquals(this.keywordBufferParameterValue, null))
					{
						this.keywordBufferParameterValue = new ClassificationType("KeywordBufferParameter", PostClassificationTypeProviderStrings.IClassificationTypeKeywordBufferParameter);
						this.registryValue.Register(this.keywordBufferParameterValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 14, 215, 243)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordBufferParameterValue;
			}
		}
		
		public IClassificationType KeywordJobSetupParameter
		{
			get
			{
				if (object.ReferenceEquals(this.keywordJobSetupParameterValue, null))
				{
					this.keywordJobSetupParameterValue = this.registryValue.GetClassificationType("KeywordJobSetupParameter");
					if (object.ReferenceEquals(this.keywordJobSetupParameterValue, null))
					{
						this.keywordJobSetupParameterValue = new ClassificationType("KeywordJobSetupParameter", PostClassificationTypeProviderStrings.IClassificationTypeKeywordJobSetupParameter);
						this.registryValue.Register(this.keywordJobSetupParameterValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 24, 100, 201)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordJobSetupParameterValue;
			}
		}
		
		public IClassificationType KeywordLineContinuation
		{
			get
			{
				if (object.ReferenceEquals(this.keywordLineContinuationValue, null))
				{
					this.keywordLineContinuationValue = this.registryValue.GetClassificationType("KeywordLineContinuation");
					if (object.ReferenceEquals(this.keywordLineContinuationValue, null))
					{
						this.keywordLineContinuationValue = new ClassificationType("KeywordLineContinuation", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLineContinuation);
						this.registryValue.Register(this.keywordLineContinuationValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 110, 25, 25)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordLineContinuationValue;
			}
		}
		
		public IClassificationType KeywordLogic
		{
			get
			{
				if (object.ReferenceEquals(this.keywordLogicValue, null))
				{
					this.keywordLogicValue = this.registryValue.GetClassificationType("KeywordLogic");
					if (object.ReferenceEquals(this.keywordLogicValue, null))
					{
						this.keywordLogicValue = new ClassificationType("KeywordLogic", PostClassificationTypeProviderStrings.IClassificationTypeKeywordLogic);
						this.registryValue.Register(this.keywordLogicValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 244, 9, 9)), null, null, true, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordLogicValue;
			}
		}
		
		public IClassificationType KeywordOverride
		{
			get
			{
				if (object.ReferenceEquals(this.keywordOverrideValue, null))
				{
					this.keywordOverrideValue = this.registryValue.GetClassificationType("KeywordOverride");
					if (object.ReferenceEquals(this.keywordOverrideValue, null))
					{
						this.keywordOverrideValue = new ClassificationType("KeywordOverride", PostClassificationTypeProviderStrings.IClassificationTypeKeywordOverride);
						this.registryValue.Register(this.keywordOverrideValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 33, 165, 214)), null, null, true, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordOverrideValue;
			}
		}
		
		public IClassificationType KeywordPythonMath
		{
			get
			{
				if (object.ReferenceEquals(this.keywordPythonMathValue, null))
				{
					this.keywordPythonMathValue = this.registryValue.GetClassificationType("KeywordPythonMath");
					if (object.ReferenceEquals(this.keywordPythonMathValue, null))
					{
						this.keywordPythonMathValue = new ClassificationType("KeywordPythonMath", PostClassificationTypeProviderStrings.IClassificationTypeKeywordPythonMath);
						this.registryValue.Register(this.keywordPythonMathValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 38, 222, 230)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.keywordPythonMathValue;
			}
		}
		
		public IClassificationType Number
		{
			get
			{
				if (object.ReferenceEquals(this.numberValue, null))
				{
					this.numberValue = this.registryValue.GetClassificationType("Number");
					if (object.ReferenceEquals(this.numberValue, null))
					{
						this.numberValue = new ClassificationType("Number", PostClassificationTypeProviderStrings.IClassificationTypeNumber);
						this.registryValue.Register(this.numberValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 14, 151, 84)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.numberValue;
			}
		}
		
		public IClassificationType Operator
		{
			get
			{
				if (object.ReferenceEquals(this.operatorValue, null))
				{
					this.operatorValue = this.registryValue.GetClassificationType("Operator");
					if (object.ReferenceEquals(this.operatorValue, null))
					{
						this.operatorValue = new ClassificationType("Operator", PostClassificationTypeProviderStrings.IClassificationTypeOperator);
						this.registryValue.Register(this.operatorValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 79, 62, 235)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.operatorValue;
			}
		}
		
		public IClassificationType Region
		{
			get
			{
				if (object.ReferenceEquals(this.regionValue, null))
				{
					this.regionValue = this.registryValue.GetClassificationType("Region");
					if (object.ReferenceEquals(this.regionValue, null))
					{
						this.regionValue = new ClassificationType("Region", PostClassificationTypeProviderStrings.IClassificationTypeRegionLines);
						this.registryValue.Register(this.regionValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 172, 166, 22)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.regionValue;
			}
		}
		
		public IClassificationType KeywordAllTokenState
		{
			get
			{
				if (object.ReferenceEquals(this.stateValue, null))
				{
					this.stateValue = this.registryValue.GetClassificationType("KeywordAllTokenState");
					if (object.ReferenceEquals(this.stateValue, null))
					{
						this.stateValue = new ClassificationType("KeywordAllTokenState", PostClassificationTypeProviderStrings.IClassificationTypeState);
						this.registryValue.Register(this.stateValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.stateValue;
			}
		}
		
		public IClassificationType String
		{
			get
			{
				if (object.ReferenceEquals(this.stringValue, null))
				{
					this.stringValue = this.registryValue.GetClassificationType("String");
					if (object.ReferenceEquals(this.stringValue, null))
					{
						this.stringValue = new ClassificationType("String", PostClassificationTypeProviderStrings.IClassificationTypeString);
						this.registryValue.Register(this.stringValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 128, 0, 0)), null, null, null, (HighlightingStyleLineStyle)6, null));
					}
				}
				return this.stringValue;
			}
		}
		
		public IClassificationType FormatsOverride
		{
			get
			{
				if (object.ReferenceEquals(this.formatsOverrideValue, null))
				{
					this.formatsOverrideValue = this.registryValue.GetClassificationType("FormatsOverride");
					if (object.ReferenceEquals(this.formatsOverrideValue, null))
					{
						this.formatsOverrideValue = new ClassificationType("FormatsOverride", PostClassificationTypeProviderStrings.IClassificationTypeFormatsOverride);
						this.registryValue.Register(this.formatsOverrideValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.formatsOverrideValue;
			}
		}
		
		public IClassificationType FormatsSystem
		{
			get
			{
				if (object.ReferenceEquals(this.formatsSystemValue, null))
				{
					this.formatsSystemValue = this.registryValue.GetClassificationType("FormatsSystem");
					if (object.ReferenceEquals(this.formatsSystemValue, null))
					{
						this.formatsSystemValue = new ClassificationType("FormatsSystem", PostClassificationTypeProviderStrings.IClassificationTypeFormatsSystem);
						this.registryValue.Register(this.formatsSystemValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, false, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.formatsSystemValue;
			}
		}
		
		public IClassificationType FormatsUser
		{
			get
			{
				if (object.ReferenceEquals(this.formatsUserValue, null))
				{
					this.formatsUserValue = this.registryValue.GetClassificationType("FormatsUser");
					if (object.ReferenceEquals(this.formatsUserValue, null))
					{
						this.formatsUserValue = new ClassificationType("FormatsUser", PostClassificationTypeProviderStrings.IClassificationTypeFormatsUser);
						this.registryValue.Register(this.formatsUserValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, false, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.formatsUserValue;
			}
		}
		
		public IClassificationType PostBlocksOverrideSystem
		{
			get
			{
				if (object.ReferenceEquals(this.postBlocksOverrideSystemValue, null))
				{
					this.postBlocksOverrideSystemValue = this.registryValue.GetClassificationType("PostBlocksOverrideSystem");
					if (object.ReferenceEquals(this.postBlocksOverrideSystemValue, null))
					{
						this.postBlocksOverrideSystemValue = new ClassificationType("PostBlocksOverrideSystem", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksOverrideSystem);
						this.registryValue.Register(this.postBlocksOverrideSystemValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.postBlocksOverrideSystemValue;
			}
		}
		
		public IClassificationType PostBlocksOverrideUser
		{
			get
			{
				if (object.ReferenceEquals(this.postBlocksOverrideUserValue, null))
				{
					this.postBlocksOverrideUserValue = this.registryValue.GetClassificationType("PostBlocksOverrideUser");
					if (object.ReferenceEquals(this.postBlocksOverrideUserValue, null))
					{
						this.postBlocksOverrideUserValue = new ClassificationType("PostBlocksOverrideUser", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksOverrideUser);
						this.registryValue.Register(this.postBlocksOverrideUserValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, false, (HighlightingStyleLineStyle)6));
					}
				}
				return this.postBlocksOverrideUserValue;
			}
		}
		
		public IClassificationType PostBlocksSystem
		{
			get
			{
				if (object.ReferenceEquals(this.postBlocksSystemValue, null))
				{
					this.postBlocksSystemValue = this.registryValue.GetClassificationType("PostBlocksSystem");
					if (object.ReferenceEquals(this.postBlocksSystemValue, null))
					{
						this.postBlocksSystemValue = new ClassificationType("PostBlocksSystem", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksSystem);
						this.registryValue.Register(this.postBlocksSystemValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.postBlocksSystemValue;
			}
		}
		
		public IClassificationType PostBlocksUser
		{
			get
			{
				if (object.ReferenceEquals(this.postBlocksUserValue, null))
				{
					this.postBlocksUserValue = this.registryValue.GetClassificationType("PostBlocksUser");
					if (object.ReferenceEquals(this.postBlocksUserValue, null))
					{
						this.postBlocksUserValue = new ClassificationType("PostBlocksUser", PostClassificationTypeProviderStrings.IClassificationTypePostBlocksUser);
						this.registryValue.Register(this.postBlocksUserValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, true, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.postBlocksUserValue;
			}
		}
		
		public IClassificationType TokensOverrideSystem
		{
			get
			{
				if (object.ReferenceEquals(this.tokensOverrideSystemValue, null))
				{
					this.tokensOverrideSystemValue = this.registryValue.GetClassificationType("TokensOverrideSystem");
					if (object.ReferenceEquals(this.tokensOverrideSystemValue, null))
					{
						this.tokensOverrideSystemValue = new ClassificationType("TokensOverrideSystem", PostClassificationTypeProviderStrings.IClassificationTypeTokensOverrideSystem);
						this.registryValue.Register(this.tokensOverrideSystemValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, null, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.tokensOverrideSystemValue;
			}
		}
		
		public IClassificationType TokensOverrideUser
		{
			get
			{
				if (object.ReferenceEquals(this.tokensOverrideUserValue, null))
				{
					this.tokensOverrideUserValue = this.registryValue.GetClassificationType("TokensOverrideUser");
					if (object.ReferenceEquals(this.tokensOverrideUserValue, null))
					{
						this.tokensOverrideUserValue = new ClassificationType("TokensOverrideUser", PostClassificationTypeProviderStrings.IClassificationTypeTokensOverrideUser);
						this.registryValue.Register(this.tokensOverrideUserValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, null, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.tokensOverrideUserValue;
			}
		}
		
		public IClassificationType TokenSystem
		{
			get
			{
				if (object.ReferenceEquals(this.tokenSystemValue, null))
				{
					this.tokenSystemValue = this.registryValue.GetClassificationType("TokenSystem");
					if (object.ReferenceEquals(this.tokenSystemValue, null))
					{
						this.tokenSystemValue = new ClassificationType("TokenSystem", PostClassificationTypeProviderStrings.IClassificationTypeTokenSystem);
						this.registryValue.Register(this.tokenSystemValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, null, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.tokenSystemValue;
			}
		}
		
		public IClassificationType TokenUser
		{
			get
			{
				if (object.ReferenceEquals(this.tokenUserValue, null))
				{
					this.tokenUserValue = this.registryValue.GetClassificationType("TokenUser");
					if (object.ReferenceEquals(this.tokenUserValue, null))
					{
						this.tokenUserValue = new ClassificationType("TokenUser", PostClassificationTypeProviderStrings.IClassificationTypeTokenUser);
						this.registryValue.Register(this.tokenUserValue, new HighlightingStyle(new SolidColorBrush(Color.FromArgb(255, 77, 107, 122)), null, null, null, (HighlightingStyleLineStyle)6));
					}
				}
				return this.tokenUserValue;
			}
		}
		
		public IHighlightingStyleRegistry Registry
		{
			get
			{
				return this.registryValue;
			}
		}
		
		public IEnumerable<IClassificationType> RegisterAll()
		{
			return new IClassificationType[] {this.Comment, this.Delimiter, this.Identifier, this.KeywordIndexer, this.KeywordLine, this.KeywordApi, this.KeywordBoolean, this.KeywordBufferParameter, this.KeywordJobSetupParameter, this.KeywordLineContinuation, this.KeywordLogic, this.KeywordOverride, this.KeywordPythonMath, this.Number, this.Operator, this.Region, this.KeywordAllTokenState, this.String, this.PostBlocksOverrideSystem, this.PostBlocksOverrideUser, this.PostBlocksSystem, this.PostBlocksUser, this.TokensOverrideSystem, this.TokensOverrideUser, this.TokenSystem, this.TokenUser, this.FormatsOverride, this.FormatsSystem, this.FormatsUser};
		}
	}
}
