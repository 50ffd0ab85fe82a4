// Stand-in for the VerhoeffCheckDigitLibrary assembly, which is not to be had here: the Verhoeff
// check digit, worked out from its definition (the dihedral group D5's multiplication table, the
// position permutation and the inverse table).
using System;

namespace VerhoeffCheckDigitLibrary
{
    public static class VerhoeffCheckDigit
    {
        // d[j, k]: the product j * k in the dihedral group D5.
        private static readonly int[,] Multiplication =
        {
            { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 },
            { 1, 2, 3, 4, 0, 6, 7, 8, 9, 5 },
            { 2, 3, 4, 0, 1, 7, 8, 9, 5, 6 },
            { 3, 4, 0, 1, 2, 8, 9, 5, 6, 7 },
            { 4, 0, 1, 2, 3, 9, 5, 6, 7, 8 },
            { 5, 9, 8, 7, 6, 0, 4, 3, 2, 1 },
            { 6, 5, 9, 8, 7, 1, 0, 4, 3, 2 },
            { 7, 6, 5, 9, 8, 2, 1, 0, 4, 3 },
            { 8, 7, 6, 5, 9, 3, 2, 1, 0, 4 },
            { 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 },
        };

        // p[i, k]: the permutation (1 5 8 9 4 2 7 0)(3 6) applied i times to k.
        private static readonly int[,] Permutation =
        {
            { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 },
            { 1, 5, 7, 6, 2, 8, 3, 0, 9, 4 },
            { 5, 8, 0, 3, 7, 9, 6, 1, 4, 2 },
            { 8, 9, 1, 6, 0, 4, 3, 5, 2, 7 },
            { 9, 4, 5, 3, 1, 2, 6, 8, 7, 0 },
            { 4, 2, 8, 6, 5, 7, 3, 9, 0, 1 },
            { 2, 7, 9, 3, 8, 0, 6, 4, 1, 5 },
            { 7, 0, 4, 6, 9, 1, 3, 2, 5, 8 },
        };

        // inv[j]: the inverse of j in D5.
        private static readonly int[] Inverse = { 0, 4, 3, 2, 1, 5, 6, 7, 8, 9 };

        /// <summary>
        /// Returns the digits with their Verhoeff check digit appended.
        /// </summary>
        public static string AppendCheckDigit(string digits)
        {
            if (digits == null)
            {
                throw new ArgumentNullException(nameof(digits));
            }

            int c = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int digit = digits[digits.Length - 1 - i] - '0';
                if (digit < 0 || digit > 9)
                {
                    throw new ArgumentException("Only decimal digits have a Verhoeff check digit.", nameof(digits));
                }

                c = Multiplication[c, Permutation[(i + 1) % 8, digit]];
            }

            return digits + Inverse[c];
        }
    }
}
