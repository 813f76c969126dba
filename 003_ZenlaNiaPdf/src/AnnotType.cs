/*
 * Defines annotation kinds as bit flags and a helper that combines every declared flag into one
 * mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenlaNia.Pdf
{
    [Flags]
    public enum AnnotType : int
    {
        Unknown        = 0,
        /// <summary>
        /// Bit 0 stays unused: Unknown is zero and the first flag starts at 2.
        /// </summary>
        Text           = 1 << 1,
        Link           = 1 << 2,
        FreeText       = 1 << 3,
        Redact         = 1 << 4,
        Square         = 1 << 5,
        Highlight      = 1 << 6,
        Squiggly       = 1 << 7,
        StrikeOut      = 1 << 8,
        Underline      = 1 << 9,
        Circle         = 1 << 10
    }

    public static class AnnotTypeExtension
    {
        public static AnnotType All()
        {
            List<AnnotType> ListOfAnnotTypes = Enum.GetValues(typeof(AnnotType)).Cast<AnnotType>().ToList();

            // GetValues sorts by value, so seeding with Unknown (0) leaves the OR unchanged; the
            // result is 2046, bits 1 through 10.
            AnnotType output = ListOfAnnotTypes.First();

            for (int i = 1; i < ListOfAnnotTypes.Count; i++)
            {
                output |= ListOfAnnotTypes[i];
            }

            return output;
        }
    }
}
