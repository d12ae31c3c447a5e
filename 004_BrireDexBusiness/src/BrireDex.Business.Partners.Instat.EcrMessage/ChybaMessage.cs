/*
 * Holds three public error fields and joins them into one labelled line through AsText.
 */
namespace BrireDex.Business.Partners.Instat.EcrMessage
  {
    public class ChybaMessage
    {
      public string Kod;
      public string TypChyby;
      public string Popis;

      public string AsText()
        {
        return string.Format("Kód: {0}; Typ chyby: {1}; Popis chyby: {2}", Kod, TypChyby, Popis);
        }
    }
  }
