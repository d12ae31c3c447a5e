/*
 * Holds static report helpers: parsers that return null instead of throwing, a converter that
 * spells an amount as Czech crowns and hellers, and a filter for file-name characters.
 * ConvertNumberToText splits the whole part into millions, thousands, hundreds and the rest. Each
 * Konvert helper takes the remaining value by ref, appends its words and leaves only the lower
 * part for the next step. The fraction becomes hellers last, and the words are joined without
 * spaces.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace BrireDex.Win.Reports
{
    public class ReportUtils
    {
        public static decimal? ParseDecimal(string value)
        {
            // A dot is swapped for the current culture's decimal separator, so "12.5" still parses
            // under a culture that uses a comma.
            if(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ".")
            {
                value = value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            
            if (decimal.TryParse(value, out decimal parsed))
            {
                return parsed;
            }

            return null;
        }

        public static int? ParseInt(string value)
        {
            if (int.TryParse(value, out int parsed))
            {
                return parsed;
            }

            return null;
        }

        public static long? ParseLong(string value)
        {
            if (long.TryParse(value, out long parsed))
            {
                return parsed;
            }

            return null;
        }

        /// <summary>
        /// In miliony, tisice, stovky, halere and jednotkyKorun, the forms for 1–4 sit at index
        /// value minus 1. jednotky2 covers 5–19 at index value minus 5, and desitky covers 20–90 at
        /// index tens minus 2.
        /// </summary>
        private static string[] miliony = new string[] { "JedenMilion", "DvaMiliony", "TřiMiliony", "ČtyřiMiliony" };
        private static string[] tisice = new string[] { "JedenTisíc", "DvaTisíce", "TřiTisíce", "ČtyřiTisíce" };
        private static string[] stovky = new string[] { "JednoSto", "DvěSta", "TřiSta", "ČtyřiSta" };
        private static string[] desitky = new string[] { "Dvacet", "Třicet", "Čtyřicet", "Padesát", "Šedesát", "Sedmdesát", "Osmdesát", "Devadesát" };
        private static string[] halere = new string[] { "Haléř", "DvaHaléře", "TřiHaléře", "ČtyřiHaléře" };
        private static string[] jednotkyKorun = new string[] { "JednaKoruna", "DvěKoruny", "TřiKoruny", "ČtyřiKoruny" };
        private static string[] jednotky2 = new string[] { "Pět", "Šest", "Sedm", "Osm", "Devět", "Deset", "Jedenáct", "Dvanáct", "Třináct", "Čtrnáct", "Patnáct", "Šestnáct", "Sedmnáct", "Osmnáct", "Devatenáct" };

        //only for czech :-)
        public static string ConvertNumberToText(decimal? number)
        {
            // Any exception inside, such as an index outside a word table or an overflowing cast,
            // makes the method return an empty string.
            try
            {
                string text = "";

                if (!number.HasValue)
                    return text;

                if (number == 0)
                    return "Nula";

                // Only the whole part is spelled here; amounts beyond the int range make this cast
                // throw, and the catch handles it.
                int value = (int)Math.Truncate(number.Value);

                // Example: 2 500 000 gives mil 2 and value 500 000, so the result is DvaMiliony,
                // then PětSetTisíc, then Korun.
                if (value > 999999)
                {
                    int mil = (int)Math.Truncate(value / (decimal)1000000);
                    value = value - mil * 1000000;

                    if (mil > 999)
                    {
                        text += KonvertTisice(ref mil);
                    }
                    if (mil > 99)
                    {
                        text += KonvertStovky(ref mil);
                    }

                    int w = (mil / 10) - 2;
                    if (mil > 19)
                    {
                        text += desitky[w];
                        // Keeps only the units digit, so 35 millions appends Třicet and then
                        // continues below as PětMilionů.
                        mil -= (int)Math.Truncate((decimal)mil / 10) * 10;
                    }

                    if (mil == 0)
                        text += "Milionů";
                    else if (mil < 5)
                        text += miliony[mil - 1];
                    else if (mil < 20)
                        text += jednotky2[mil - 5] + "Milionů";
                }

                // Thousands go before hundreds because each helper strips the part it spelled from
                // value.
                if (value > 999)
                {
                    text += KonvertTisice(ref value);
                }
                if (value > 99)
                {
                    text += KonvertStovky(ref value);
                }

                // Always appends a crown word, even when nothing remains, so 1000 gives
                // JedenTisícKorun.
                text += KonvertDesitky(ref value);

                // Hellers are the fraction times 100, truncated: 0.5 gives KorunPadesátHaléřů,
                // while 12.345 gives 34 hellers and drops the third digit.
                value = (int)((number.Value - Math.Truncate(number.Value)) * 100);

                if (value > 0)
                {
                    text += KonvertHalere(ref value);
                }

                return text;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Spells the 1–999 thousands of cislo with the matching thousand word (1 gives JedenTisíc,
        /// 25 gives DvacetPětTisíc) and leaves cislo below 1000.
        /// </summary>
        private static string KonvertTisice(ref int cislo)
        {
            string text = "";

            int tis = (int)Math.Truncate(cislo / (decimal)1000);
            cislo = cislo - tis * 1000;

            if (tis > 99)
            {
                text += KonvertStovky(ref tis);
            }

            int w = (tis / 10) - 2;
            if (tis > 19)
            {
                text += desitky[w];
                tis -= (int)Math.Truncate((decimal)tis / 10) * 10;
            }

            if (tis == 0)
                text += "Tisíc";
            else if (tis < 5)
                text += tisice[tis - 1];
            else if (tis < 20)
                text += jednotky2[tis - 5] + "Tisíc";

            return text;
        }

        /// <summary>
        /// Spells the hundreds digit with its hundred word (2 gives DvěSta, 7 gives SedmSet) and
        /// leaves cislo below 100.
        /// </summary>
        private static string KonvertStovky(ref int cislo)
        {
            string text = "";

            int sto = (int)Math.Truncate(cislo / (decimal)100);
            cislo = cislo - sto * 100;

            int w = (sto / 10) - 2;
            if (sto > 19)
            {
                text += desitky[w];
                sto -= (int)Math.Truncate((decimal)sto / 10) * 10;
            }

            if (sto == 0)
                text += "Set";
            else if (sto < 5)
                text += stovky[sto - 1];
            else if (sto < 20)
                text += jednotky2[sto - 5] + "Set";

            return text;
        }

        /// <summary>
        /// Spells the remaining 0–99 crowns: 42 gives ČtyřicetDvěKoruny and 1 gives JednaKoruna,
        /// while 0, 5–19 and round tens end in Korun.
        /// </summary>
        private static string KonvertDesitky(ref int cislo)
        {
            string text = "";

            int w = (cislo / 10) - 2;
            if (cislo > 19)
            {
                text += desitky[w];
                cislo = cislo - (int)Math.Truncate((decimal)cislo / 10) * 10;
            }

            if (cislo == 0)
                text += "Korun";
            else if (cislo < 5)
                text += jednotkyKorun[cislo - 1];
            else if (cislo < 20)
                text += jednotky2[cislo - 5] + "Korun";

            return text;
        }

        /// <summary>
        /// Same scheme for 1–99 hellers: 21 gives DvacetHaléř and 50 gives PadesátHaléřů.
        /// </summary>
        private static string KonvertHalere(ref int cislo)
        {
            string text = "";

            int w = (cislo / 10) - 2;
            if (cislo > 19)
            {
                text += desitky[w];
                cislo = cislo - (int)Math.Truncate((decimal)cislo / 10) * 10;
            }

            if (cislo == 0)
                text += "Haléřů";
            else if (cislo < 5)
                text += halere[cislo - 1];
            else if (cislo < 20)
                text += jednotky2[cislo - 5] + "Haléřů";

            return text;
        }

        public static string RemoveFileNameForbiddenCharacters(string path)
        {
            // Create a Regex  
            Regex rg = new Regex(string.Format( "[{0}]", Regex.Escape(new string(Path.GetInvalidFileNameChars())) ), RegexOptions.Compiled );

            // Every invalid file-name character becomes an underscore; directory separators count
            // as invalid, so a full path loses them too.
            return rg.Replace(path, "_");
        }
    }
}
