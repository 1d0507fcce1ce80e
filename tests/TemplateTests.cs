/*
 * Runs a text template through Program.Transform and checks the output file. The sample template
 * should list the sample model's domain classes. A copy pointed at a missing model file should
 * give exactly one engine error and write no output.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Mono.TextTemplating;
using Synedor.PDE.LanguageDSL.Example;
using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class TemplateTests
	{
		private static string TempFile(string extension)
		{
			return Path.Combine(Path.GetTempPath(), "lngdsl-" + Guid.NewGuid().ToString("N") + extension);
		}

		[Fact]
		public void TemplateListsTheModelsDomainClasses()
		{
			string output = TempFile(".txt");
			TemplateGenerator generator = Program.Transform(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.tt"), output);
			// Only errors fail the test; warnings are allowed.
			Assert.Empty(generator.Errors.Cast<CompilerError>().Where(error => !error.IsWarning));
			string[] lines = File.ReadAllLines(output);
			File.Delete(output);
			Assert.Equal("Domain classes of LibraryLanguage:", lines[0]);
			// Blank lines are dropped before comparing, so blank lines in the template's output do
			// not affect the result.
			Assert.Equal(new[] { "- Library", "- Book", "- Author" }, lines.Skip(1).Where(line => line.Length > 0));
		}

		[Fact]
		public void MissingModelFileGivesAnEngineError()
		{
			string template = TempFile(".tt");
			string output = TempFile(".txt");
			// Only the model file name is changed, in a temp copy, so sample.tt itself stays as it
			// is.
			File.WriteAllText(template, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.tt")).Replace("sample.lngdsl", "missing.lngdsl"));
			TemplateGenerator generator = Program.Transform(template, output);
			File.Delete(template);
			CompilerError error = Assert.Single(generator.Errors.Cast<CompilerError>().Where(e => !e.IsWarning));
			Assert.Contains("missing.lngdsl", error.ErrorText);
			Assert.False(File.Exists(output));
		}
	}
}
