using System.Collections.Generic;

namespace VzpPrivateWs
{
    /// <summary>
    /// Přidávání a odebíraní zpětného lomítka
    /// </summary>
    public static class Backslash
    {
        /// <summary>
        /// Zajisti lomítko na konci stringu (pokud není)
        /// </summary>
        public static string EnsureRight(string instr)
        {
            // Null and empty input come back unchanged, so an empty path never becomes a lone
            // backslash.
            if (instr == null)
                return null;

            var rstr = instr;

            if (rstr.Length == 0)
                return rstr;

            // A backslash is appended only when missing, so repeated calls never double it.
            if (rstr[rstr.Length - 1] != '\\')
                rstr += '\\';

            return rstr;
        }

        /// <summary>
        /// Odstraň lomítko ze začátku stringu (je-li na začátku)
        /// </summary>
        public static string CutLeft(string instr)
        {
            if (instr == null)
                return null;

            var rstr = instr;

            if (rstr.Length == 0)
                return rstr;

            if (rstr[0] == '\\')
                rstr = rstr.Remove(0, 1);

            return rstr;
        }

        /// <summary>
        /// Odstraň lomítko z konce stringu (je-li na konci)
        /// </summary>
        public static string CutRight(string instr)
        {
            if (instr == null)
                return null;

            var rstr = instr;

            if (rstr.Length == 0)
                return rstr;

            // Only one trailing backslash is removed, so "a\\\\" becomes "a\\".
            if (rstr[rstr.Length - 1] == '\\')
                rstr = rstr.Remove(rstr.Length - 1, 1);

            return rstr;
        }

        /// <summary>
        /// Odstraň lomítko ze začátku a konce stringu (je-li na začátku nebo konci)
        /// </summary>
        public static string CutLeftRight(string instr)
        {
            if (instr == null)
                return null;

            // Each end loses at most one backslash. A lone "\\" becomes empty after CutRight, and
            // CutLeft then returns it unchanged.
            return CutLeft(CutRight(instr));
        }
    }
}
