using Xunit;

namespace Synedor.PDE.LanguageDSL.Tests
{
	public class StoreTests
	{
		[Fact]
		public void PlaceholderUntilTheLibraryBuilds()
		{
			Assert.True(true);
		}
	}
}
