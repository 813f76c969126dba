/*
 * Maps a color scheme to the matching project bitmap from the add-in's resources, choosing the
 * team variant or the plain one for each color.
 */
using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Drawing;
using System.Drawing;

namespace ZenlaNia.Garvetro.WordAddIn
{
    static class ColorSchemeUtility
    {
        /// <summary>
        /// An extension method, so callers write scheme.GetProjectPng16(). team defaults to false,
        /// which gives the plain image; for example, Gray with team true returns
        /// GarvetroTeamProjectGray16.
        /// </summary>
        public static Bitmap GetProjectPng16(this ColorSchemeIdentifier colorSchemeIdentifier, bool team = false)
        {
            switch (colorSchemeIdentifier)
            {
                case ColorSchemeIdentifier.Brown:
                    return team ? Properties.Resources.GarvetroTeamProjectBrown16 : Properties.Resources.GarvetroProjectBrown16;
                case ColorSchemeIdentifier.Gray:
                    return team ? Properties.Resources.GarvetroTeamProjectGray16 : Properties.Resources.GarvetroProjectGray16;
                case ColorSchemeIdentifier.Green:
                    return team ? Properties.Resources.GarvetroTeamProjectGreen16 : Properties.Resources.GarvetroProjectGreen16;
                case ColorSchemeIdentifier.Red:
                    return team ? Properties.Resources.GarvetroTeamProjectRed16 : Properties.Resources.GarvetroProjectRed16;
                case ColorSchemeIdentifier.Yellow:
                    return team ? Properties.Resources.GarvetroTeamProjectYellow16 : Properties.Resources.GarvetroProjectYellow16;
                // Any value not listed above, including an undefined number cast to the enum,
                // falls back to the blue pair.
                default:
                    return team ? Properties.Resources.GarvetroTeamProjectBlue16 : Properties.Resources.GarvetroProjectBlue16;
            }
        }
    }
}
