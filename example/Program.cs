// The host's part, as the designer and its text-templating host would do it: load a .lngdsl model,
// validate it, save it again and run a T4 template over it through LanguageDSLDirectiveProcessor.
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Validation;
using Microsoft.VisualStudio.TextTemplating;
using Mono.TextTemplating;

namespace Synedor.PDE.LanguageDSL.Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length != 4 || !File.Exists(args[0]) || !File.Exists(args[2]))
			{
				Console.Error.WriteLine("usage: LanguageDSL.Example <model.lngdsl> <saved.lngdsl> <template.tt> <output>");
				return 2;
			}
			// Library file paths in the model are kept relative to the model file.
			MetaModelLibraryBase.GlobalModelFilePath = Path.GetFullPath(args[0]);
			using (Store store = new Store(typeof(LanguageDSLDomainModel)))
			{
				SerializationResult result = new SerializationResult();
				MetaModel model;
				using (Transaction transaction = store.TransactionManager.BeginTransaction("Load", true))
				{
					model = LanguageDSLSerializationHelper.Instance.LoadModel(result, store, args[0], null, null, null);
					transaction.Commit();
				}
				Console.WriteLine("load {0}: {1}", args[0], result.Failed ? "failed" : "ok");
				foreach (SerializationMessage message in result)
					Console.WriteLine("  " + message);
				if (result.Failed)
					return 1;

				ValidationController controller = new ValidationController();
				controller.Validate(store, ValidationCategories.Open | ValidationCategories.Save | ValidationCategories.Menu);
				Console.WriteLine("validation: {0} message(s)", controller.ValidationMessages.Count);
				foreach (ValidationMessage message in controller.ValidationMessages)
					Console.WriteLine("  " + message);

				SerializationResult saveResult = new SerializationResult();
				LanguageDSLSerializationHelper.Instance.SaveModel(saveResult, model, args[1]);
				Console.WriteLine("save {0}: {1}", args[1], saveResult.Failed ? "failed" : "ok");
				foreach (SerializationMessage message in saveResult)
					Console.WriteLine("  " + message);
			}

			TemplateGenerator generator = Transform(args[2], args[3]);
			Console.WriteLine("template {0} -> {1}: {2}", args[2], args[3], generator.Errors.HasErrors ? "failed" : "ok");
			foreach (CompilerError error in generator.Errors)
				Console.WriteLine("  " + error);
			return generator.Errors.HasErrors ? 1 : 0;
		}

		/// <summary>
		/// Transforms <paramref name="template"/> into <paramref name="output"/> with the directive processor
		/// registered under its name; the engine's messages are in the returned generator's Errors.
		/// </summary>
		public static TemplateGenerator Transform(string template, string output)
		{
			TemplateHost host = new TemplateHost(template);
			ITextTemplatingEngineHost engineHost = host;
			Type processor = typeof(HostedLanguageDSLDirectiveProcessor);
			host.AddDirectiveProcessor(LanguageDSLDirectiveProcessorBase.LanguageDSLDirectiveProcessorName, processor.FullName, processor.Assembly.Location);
			// The processor names Microsoft.VisualStudio.TextTemplating.Modeling.10.0.dll by file name; it lies beside this program.
			host.ReferencePaths.Add(Path.GetDirectoryName(processor.Assembly.Location));
			// ProcessTemplate's steps, but ProcessTemplate compiles with a Roslyn csc.exe beside Mono's mscorlib,
			// which Debian's Mono lacks: here the template's CodeDom provider (mcs on Mono) compiles.
			string content = File.ReadAllText(template);
			ParsedTemplate parsed = ParsedTemplate.FromText(content, host);
			TemplateSettings settings = TemplatingEngine.GetSettings(host, parsed);
			CodeCompileUnit unit = TemplatingEngine.GenerateCompileUnit(host, content, parsed, settings);
			host.Errors.AddRange(parsed.Errors);
			if (host.Errors.HasErrors)
				return host;
			string[] references = settings.Assemblies.Union(engineHost.StandardAssemblyReferences).Select(engineHost.ResolveAssemblyReference).ToArray();
			CompilerResults results = settings.Provider.CompileAssemblyFromDom(new CompilerParameters(references), unit);
			host.Errors.AddRange(results.Errors);
			if (results.Errors.HasErrors)
				return host;
			using (CompiledTemplate compiled = new CompiledTemplate(host, results, settings.GetFullName(), settings.Culture, references))
			{
				string text = compiled.Process();
				if (!host.Errors.HasErrors)
					File.WriteAllText(output, text);
			}
			File.Delete(results.PathToAssembly);
			return host;
		}

		/// <summary>The engine's host for one template file.</summary>
		private sealed class TemplateHost : TemplateGenerator
		{
			public TemplateHost(string templateFile)
			{
				this.TemplateFile = templateFile;
			}
		}
	}

	/// <summary>
	/// LanguageDSLDirectiveProcessor as this host runs it on Mono.TextTemplating 2.2.1, whose
	/// RequiresProvidesDirectiveProcessor differs from Visual Studio's engine, for which the processor is written:
	/// it reads "FileName='m.lngdsl'" as the value "='m.lngdsl'", matches names with case, and only then calls
	/// Initialize...Dictionary, so the processor's defaults (FileName = null) overwrite the directive's values.
	/// Here the defaults come first and the directive's values, cleaned, are laid over them, as in Visual Studio.
	/// </summary>
	public sealed class HostedLanguageDSLDirectiveProcessor : LanguageDSLDirectiveProcessorBase
	{
		protected override void InitializeRequiresDictionary(string directiveName, IDictionary<string, string> requiresDictionary)
		{
			Overlay(requiresDictionary, () => base.InitializeRequiresDictionary(directiveName, requiresDictionary));
		}

		protected override void InitializeProvidesDictionary(string directiveName, IDictionary<string, string> providesDictionary)
		{
			Overlay(providesDictionary, () => base.InitializeProvidesDictionary(directiveName, providesDictionary));
		}

		private static void Overlay(IDictionary<string, string> dictionary, Action initialize)
		{
			Dictionary<string, string> given = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (KeyValuePair<string, string> argument in dictionary)
				given[argument.Key.Trim()] = argument.Value.TrimStart('=').Trim().Trim('\'', '"');
			dictionary.Clear();
			initialize();
			foreach (string name in new List<string>(dictionary.Keys))
				if (given.TryGetValue(name, out string value))
					dictionary[name] = value;
		}

		// Mono.TextTemplating's EncodingHelper.GetEncoding, which the processor calls for an existing model file to
		// take the output's encoding from it, throws NotImplementedException. So the processor is given a name that
		// is no file, and the real name is then put into the code it emitted (the output is written as UTF-8).
		protected override void GeneratePostInitializationCode(string directiveName, StringBuilder codeBuffer, CodeDomProvider languageProvider, IDictionary<string, string> requiresArguments, IDictionary<string, string> providesArguments)
		{
			const string noFile = "\0model";
			int start = codeBuffer.Length;
			base.GeneratePostInitializationCode(directiveName, codeBuffer, languageProvider, new Dictionary<string, string>(requiresArguments) { ["FileName"] = noFile }, providesArguments);
			codeBuffer.Replace(Literal(languageProvider, noFile), Literal(languageProvider, requiresArguments["FileName"]), start, codeBuffer.Length - start);
		}

		private static string Literal(CodeDomProvider languageProvider, string value)
		{
			StringWriter writer = new StringWriter();
			languageProvider.GenerateCodeFromExpression(new CodePrimitiveExpression(value), writer, null);
			return writer.ToString();
		}

		// Mono.TextTemplating's base returns null for the two lists below, which the processor's own overrides
		// pass to new List<string>(...); these are the processor's lists, with its library named directly
		// (GetType().Assembly would be this program).
		public override string[] GetImportsForProcessingRun()
		{
			return new[] { "Microsoft.VisualStudio.Modeling", "System.CodeDom.Compiler", "Synedor.PDE.LanguageDSL" };
		}

		public override string[] GetReferencesForProcessingRun()
		{
			return new[] { typeof(LanguageDSLDirectiveProcessorBase).Assembly.Location, typeof(Store).Assembly.Location, "Microsoft.VisualStudio.TextTemplating.Modeling.10.0.dll" };
		}
	}
}
