namespace Synedor.PDE.LanguageDSL
{
}
