namespace BrireDex.Business.Model.Data
{
	/// <summary>
	///Balíček tříd, které se týkají práce s daty v databázi.
	/// </summary>
	internal class NamespaceDoc
	{ }
}
