#pragma warning disable 1591

namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Reflection;
	using System.Security.Permissions;
	using System.Text;
	using Microsoft.VisualStudio.TextTemplating;
	using Microsoft.VisualStudio.Modeling;
	using System.IO;
	using System.CodeDom;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Directive processor for LanguageDSLDirectiveProcessor.
	/// </summary>
	/// <remarks>
	/// Class to provide the template with the directive processor for LanguageDSLDirectiveProcessor.
	/// </remarks>
	public partial class LanguageDSLDirectiveProcessorBase : RequiresProvidesDirectiveProcessor
	{
		/// <summary>
		/// Internal name for the DirectiveProcessor.
		/// </summary>
		public const string LanguageDSLDirectiveProcessorName = "LanguageDSLDirectiveProcessor";
		
		private const string requiresFileParameter = "FileName";
		
		private const string requiresValidationParameter = "Validation";
		
		private const string providesModelParameter = "MetaModel";
		
		#region Default parameter values
		private const string defaultProvidesModelParameter = "MetaModel";
		#endregion
		
		private const string supportedDirectiveName = "LanguageDSL";
		
		private bool oneTimeCodeGenerated;

		/// <summary>
		/// Gets the friendly name that identifies this directive processor.
		/// </summary>
		/// <value>
		/// The value of <see cref="LanguageDSLDirectiveProcessorName"/>,
		/// <see cref="LanguageDSLDirectiveProcessorBase"/>.
		/// </value>
		protected override string FriendlyName
		{
			get
			{
				return LanguageDSLDirectiveProcessorName;
			}
		}

		/// <summary>
		/// Determines whether the directive processor supports the specified directive.
		/// </summary>
		/// <param name="directiveName">The name of the directive to test.</param>
		/// <returns>
		///	<c>true</c> if the directive processor supports the specified directive, 
		/// otherwise <c>false</c>.
		/// </returns>
		public override bool IsDirectiveSupported(string directiveName)
		{
			return (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0);
		}

		/// <summary>
		/// Initializes a new run of the directive processor.
		/// </summary>
		/// <param name="languageProvider">The code dom provider.</param>
		/// <param name="templateContents">The contents of the template file.</param>
		/// <param name="errors">A collection of errors.</param>
		public override void StartProcessingRun(CodeDomProvider languageProvider, string templateContents, CompilerErrorCollection errors)
		{
			// Reset per run so the path conversion method is emitted again for each template;
			// without this a reused processor would never emit it after the first run.
			oneTimeCodeGenerated = false;
			base.StartProcessingRun(languageProvider, templateContents, errors);
		}
		
		/// <summary>
		/// Initializes the values of required parameters for a directive.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="requiresDictionary">The IDictionary of attribute values to process.</param>
		protected override void InitializeRequiresDictionary(string directiveName, IDictionary<string, string> requiresDictionary)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				
				requiresDictionary[requiresFileParameter] = null;
				
				requiresDictionary[requiresValidationParameter] = "";
				
			}
		}

		/// <summary>
		/// Initializes the values of provided parameters for a directive.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="providesDictionary">The IDictionary of parameter values to process.</param>
		protected override void InitializeProvidesDictionary(string directiveName, IDictionary<string, string> providesDictionary)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				providesDictionary[providesModelParameter] = defaultProvidesModelParameter;
			}
		}
		
		/// <summary>
		/// Generates the code that does the transformation based on the values of 
		/// the arguments provided in the directive's required and provided dictionaries.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="codeBuffer">The buffer to receive the generated code.</param>
		/// <param name="languageProvider">The code dom provider.</param>
		/// <param name="requiresArguments">The <see cref="IDictionary<String, String>">arguments</see> to use for this run of the transformation, as specified in the Requires section.</param>
		/// <param name="providesArguments">The <see cref="IDictionary<String, String>">paramater values</see> to pass to the transformation, as specified in the Provides section.</param>
		protected override void GenerateTransformCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				if (languageProvider != null)
				{
					// Provide a property to get a reference to the loaded model.
					CodeMemberField field = new CodeMemberField();
					// The backing field name is the lower-cased provided name plus "Value", e.g.
					// "MetaModel" becomes "metamodelValue"; the post-initialization code assigns
					// the loaded model to this same name, so both must build it identically.
					field.Name = providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Value";
					field.Type = new CodeTypeReference(typeof(MetaModel));
					field.Attributes = MemberAttributes.Private;
					CodeMemberProperty member = new CodeMemberProperty();
					// The property takes the provided name as given, so a template can rename it
					// through the Provides section and reference the model under that name.
					member.Name = providesArguments[providesModelParameter];
					member.Type = new CodeTypeReference(typeof(MetaModel));
					member.Attributes = MemberAttributes.Private;
					member.HasSet = false;
					member.HasGet = true;
					member.GetStatements.Add(
						new CodeMethodReturnStatement(
							new CodeFieldReferenceExpression(
								new CodeThisReferenceExpression(),
								field.Name)));
					
					// Provide a method to convert a model relative path to a template relative path
					CodeMemberMethod method = null;
					// The helper method is emitted at most once per run, because several
					// directives in one template would otherwise declare the same member twice. It
					// is also skipped when the template has no file on disk, since its path is
					// baked into the generated code.
					if (!oneTimeCodeGenerated && File.Exists(Host.TemplateFile))
					{
						method = new CodeMemberMethod();
						method.Name = "ConvertMetaModelRelativePathToTemplateRelativePath";
						method.ReturnType = new CodeTypeReference(typeof(String));
						method.Parameters.Add(
							new CodeParameterDeclarationExpression(typeof(String), "path"));
						method.Attributes = MemberAttributes.Public;
						
						// Declare model file path
						CodeVariableDeclarationStatement modelPath = new CodeVariableDeclarationStatement(
							typeof(String),
							"modelPath",
							new CodePrimitiveExpression(requiresArguments[requiresFileParameter]));
						method.Statements.Add(modelPath);
		
						// Declare template file path
						CodeVariableDeclarationStatement templatePath = new CodeVariableDeclarationStatement(
							typeof(String),
							"templatePath",
							new CodePrimitiveExpression(Host.TemplateFile));
						method.Statements.Add(templatePath);
						
						CodeMethodReturnStatement statement = new CodeMethodReturnStatement(
							new CodeMethodInvokeExpression(
								new CodeMethodReferenceExpression(
									new CodeTypeReferenceExpression("Microsoft.VisualStudio.TextTemplating.VSHost.ModelingTextTransformation"),
										methodName: "ConvertModelRelativePathToTemplateRelativePath"),
										parameters: new CodeExpression[]{
											new CodeVariableReferenceExpression(modelPath.Name),
											new CodeVariableReferenceExpression(templatePath.Name),
											new CodeVariableReferenceExpression("path")}));
						method.Statements.Add(statement);
					}
					
					// Generate the code to the output stream
					CodeGeneratorOptions options = new CodeGeneratorOptions();
					options.BlankLinesBetweenMembers = true;
					options.IndentString = "    ";
					// VerbatimOrder keeps members in the order they are generated, so the field is
					// written before the property that reads it.
					options.VerbatimOrder = true;
					options.BracingStyle = "C";
					using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
					{
						languageProvider.GenerateCodeFromMember(field, writer, options);
						languageProvider.GenerateCodeFromMember(member, writer, options);
						if (method != null)
						{
							languageProvider.GenerateCodeFromMember(method, writer, options);
						}
					}
					
					// Set only after code was actually generated; when languageProvider is null
					// the flag stays false and a later directive still gets the helper method.
					oneTimeCodeGenerated = true;
				}
			}
		}
		
		/// <summary>
		/// Generates the code that does the pre-initialization of the transformation.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="codeBuffer">The buffer to receive the generated code.</param>
		/// <param name="languageProvider">The code dom provider.</param>
		/// <param name="requiresArguments">The <see cref="IDictionary<String, String>">arguments</see> to use for this run of the transformation, as specified in the Requires section.</param>
		/// <param name="providesArguments">The <see cref="IDictionary<String, String>">paramater values</see> to pass to the transformation, as specified in the Provides section.</param>
		protected override void GeneratePreInitializationCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				if (languageProvider != null)
				{
					// Each listed domain model type is registered with AddDomainModel before the
					// transformation initializes; the store must know the language's types before
					// a file of that language can be loaded.
					string[] domainModels = new string[] { "Synedor.PDE.LanguageDSL.LanguageDSLDomainModel" };

					// Generate the code to the output stream
					CodeGeneratorOptions options = new CodeGeneratorOptions();
					options.BlankLinesBetweenMembers = true;
					options.IndentString = "    ";
					options.VerbatimOrder = true;
					options.BracingStyle = "C";
					using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
					{
						foreach (string domainModelName in domainModels)
						{
							CodeExpressionStatement statement = new CodeExpressionStatement(
								new CodeMethodInvokeExpression(
									new CodeMethodReferenceExpression(
										new CodeThisReferenceExpression(),
										methodName: "AddDomainModel"),
									new CodeExpression[] {
										new CodeTypeOfExpression(domainModelName) }));
							languageProvider.GenerateCodeFromStatement(statement, writer, options);
						}
					}
				}
			}
		}

		/// <summary>
		/// Generates the code that does the post-initialization of the transformation.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="codeBuffer">The buffer to receive the generated code.</param>
		/// <param name="languageProvider">The code dom provider.</param>
		/// <param name="requiresArguments">The <see cref="IDictionary<String, String>">arguments</see> to use for this run of the transformation, as specified in the Requires section.</param>
		/// <param name="providesArguments">The <see cref="IDictionary<String, String>">paramater values</see> to pass to the transformation, as specified in the Provides section.</param>
		protected override void GeneratePostInitializationCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				// Ensure that the correct encoding is used when writing the output (which may be different to the input encoding)
				string fileName = requiresArguments[requiresFileParameter];
				if (!String.IsNullOrEmpty(fileName) && File.Exists(fileName))
				{
					// Output uses the model file's encoding, and false means it is not marked as
					// coming from the template.
					Host.SetOutputEncoding(EncodingHelper.GetEncoding(fileName), false);
				}

				if (languageProvider != null)
				{
					// The transaction variable uses the same lower-cased prefix as the field, e.g.
					// "metamodelTransaction", so two directives with different provided names do
					// not clash.
					string transactionVariableName = providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Transaction";
					CodeVariableDeclarationStatement declaration = new CodeVariableDeclarationStatement(
							type: new CodeTypeReference(typeof(Transaction)),
							name: transactionVariableName,
							initExpression: new CodePrimitiveExpression(value: null));
					CodeBinaryOperatorExpression condition = new CodeBinaryOperatorExpression(
							left: new CodeVariableReferenceExpression(transactionVariableName),
							op: CodeBinaryOperatorType.IdentityInequality,
							right: new CodePrimitiveExpression(value: null));
					CodeStatement trueCase = new CodeExpressionStatement(
						new CodeMethodInvokeExpression(
							new CodeVariableReferenceExpression(transactionVariableName),
							"Dispose"));
					// The finally block disposes the transaction only if it was created. A
					// transaction that was not committed, because loading failed or threw, is
					// disposed without its changes being kept.
					CodeConditionStatement statement = new CodeConditionStatement(condition,trueCase);
					
					List<CodeStatement> tryStatements = new List<CodeStatement>();
					
					CodeVariableDeclarationStatement resultDeclarationStatement = new CodeVariableDeclarationStatement(
						type: new CodeTypeReference(typeof(Microsoft.VisualStudio.Modeling.SerializationResult)),
						name: "serializationResult",
						initExpression: new CodeObjectCreateExpression(new CodeTypeReference(typeof(Microsoft.VisualStudio.Modeling.SerializationResult))));
					
					// LoadModel receives the serialization result, the template's store and the
					// resolved file path; the three remaining arguments are passed as null.
					CodeMethodInvokeExpression loadExpression = new CodeMethodInvokeExpression(
						method: new CodeMethodReferenceExpression(
							targetObject: new CodeFieldReferenceExpression(
								targetObject: new CodeTypeReferenceExpression(typeof(LanguageDSLSerializationHelper)),
								fieldName: "Instance"),
							methodName: "LoadModel"),
						parameters: new CodeExpression[] {
							new CodeVariableReferenceExpression("serializationResult"),
							new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Store"),
							new CodePrimitiveExpression(requiresArguments[requiresFileParameter]),
							new CodePrimitiveExpression(null),
							new CodePrimitiveExpression(null),
							new CodePrimitiveExpression(null) });
					CodeAssignStatement assignment =  new CodeAssignStatement(
						left: new CodeFieldReferenceExpression(
							targetObject: new CodeThisReferenceExpression(),
							fieldName: providesArguments[providesModelParameter].ToLower(CultureInfo.InvariantCulture) + "Value"),
						right: loadExpression);
					
					// The result must be declared before loading, since LoadModel reports its
					// problems through it and the later check reads its Failed flag.
					tryStatements.Add(resultDeclarationStatement);
					
					// Loading happens inside a transaction named "Load" because changes to the
					// store must be made within a transaction; the true argument is passed to
					// BeginTransaction as given.
					tryStatements.Add(new CodeAssignStatement(
							left: new CodeVariableReferenceExpression(transactionVariableName),
							right: new CodeMethodInvokeExpression(
								targetObject: new CodePropertyReferenceExpression(
									targetObject: new CodePropertyReferenceExpression(new CodeThisReferenceExpression(),"Store"),
									propertyName: "TransactionManager"),
								methodName: "BeginTransaction",
								parameters: new CodePrimitiveExpression[] { new CodePrimitiveExpression("Load"), new CodePrimitiveExpression(true)})));
					
					tryStatements.Add(assignment);
					
					// A failed load throws with the serialization result instead of leaving the
					// template with a partly loaded model; the commit after it is then skipped.
					CodeConditionStatement resultConditionStatement = new CodeConditionStatement( 
						condition: new CodePropertyReferenceExpression(
							targetObject: new CodeVariableReferenceExpression(resultDeclarationStatement.Name),
							propertyName: "Failed"),
						trueStatements: new CodeStatement[] {
							new CodeThrowExceptionStatement(
								new CodeObjectCreateExpression(
									new CodeTypeReference(typeof(SerializationException)),
									new CodeVariableReferenceExpression(resultDeclarationStatement.Name))) });
					
					tryStatements.Add(resultConditionStatement);
					tryStatements.Add(new CodeExpressionStatement(
						expression: new CodeMethodInvokeExpression(
								targetObject: new CodeVariableReferenceExpression(transactionVariableName),
								methodName: "Commit")));
					
					// There are no catch clauses, so load exceptions reach the caller while the
					// finally block still disposes the transaction.
					CodeTryCatchFinallyStatement stm = new CodeTryCatchFinallyStatement(
						tryStatements.ToArray(),
						new CodeCatchClause[]{}, 
						new CodeStatement[] { statement });
					
					// This defaults to an empty string, so validation runs only when the directive
					// names a value; that value is passed to ValidateStore, which reports into the
					// template's Errors.
					string validationRuleName = requiresArguments[requiresValidationParameter];
					CodeMethodInvokeExpression validationExpression = null;
					if (!String.IsNullOrEmpty(validationRuleName))
					{
						validationExpression = new CodeMethodInvokeExpression(
							targetObject: new CodeThisReferenceExpression(),
							methodName: "ValidateStore",
							parameters: new CodeExpression[] {
								new CodePrimitiveExpression(validationRuleName),
								new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Errors") });
					}
					
					// Generate the code to the output stream
					CodeGeneratorOptions options = new CodeGeneratorOptions();
					options.BlankLinesBetweenMembers = true;
					options.IndentString = "    ";
					options.VerbatimOrder = true;
					options.BracingStyle = "C";
					using (StringWriter writer = new StringWriter(codeBuffer, CultureInfo.InvariantCulture))
					{
						languageProvider.GenerateCodeFromStatement(declaration, writer, options);
						// Validation is emitted after the try/finally, so it runs only after a
						// successful load and commit.
						languageProvider.GenerateCodeFromStatement(stm, writer, options);
						
						if (validationExpression != null) 
						{
							languageProvider.GenerateCodeFromStatement(new CodeExpressionStatement(validationExpression), writer, options);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Perform post-processing on directive arguments before they get passed to generated code.
		/// </summary>
		/// <param name="directiveName">The name of the directive being processed.</param>
		/// <param name="requiresArguments">The <see cref="IDictionary<String, String>">arguments</see> to use for this run of the transformation, as specified in the Requires section.</param>
		/// <param name="providesArguments">The <see cref="IDictionary<String, String>">paramater values</see> to pass to the transformation, as specified in the Provides section.</param>
		protected override void PostProcessArguments(string directiveName, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
		{
			if (StringComparer.OrdinalIgnoreCase.Compare(directiveName, supportedDirectiveName) == 0)
			{
				
				// Resolving here replaces the directive's path before any code generation reads
				// it, so the embedded path, the encoding lookup and the loaded file all use the
				// resolved path.
				requiresArguments[requiresFileParameter] = this.Host.ResolvePath(requiresArguments[requiresFileParameter]);
				
			}
		}
		
		/// <summary>
		/// Gets an array of imports specific to the class being processed.
		/// </summary>
		/// <returns>An array of import strings</returns>
		public override string[] GetImportsForProcessingRun()
		{
			// These namespaces are added so template code can use the modeling and language types
			// without qualifying them.
			return new List<string>(base.GetImportsForProcessingRun())
			{
				"Microsoft.VisualStudio.Modeling",
				"System.CodeDom.Compiler",
				"Synedor.PDE.LanguageDSL"
			}.ToArray();
		}
		
		/// <summary>
		/// Gets an array of assembly references required for the template to run.
		/// </summary>
		/// <returns>An array of assembly file names to be referenced.</returns>
		public override string[] GetReferencesForProcessingRun()
		{
			return new List<string>(base.GetReferencesForProcessingRun()) 
			{ 
				this.GetType().Assembly.Location,
				typeof(Store).Assembly.Location,
				"Microsoft.VisualStudio.TextTemplating.Modeling.10.0.dll",
			}.ToArray();
		}
	}

	/// <summary>
	/// Directive processor for LanguageDSLDirectiveProcessor.
	/// </summary>
	public sealed class LanguageDSLDirectiveProcessor : LanguageDSLDirectiveProcessorBase
	{
	}
}

#pragma warning restore 1591
