using ZenlaNia.Garvetro.WordAddIn.Properties;
using ZenlaNia.Drawing;
using System.Drawing;

namespace ZenlaNia.Garvetro.WordAddIn
{
    /// <summary>
    /// Picks the 16-pixel project icon for a colour scheme; team projects get the team variant of
    /// the same colour.
    /// </summary>
    static class ColorSchemeUtility
    {
        public static Bitmap GetProjectPng16(this ColorSchemeIdentifier colorSchemeIdentifier, bool team = false)
        {
            switch (colorSchemeIdentifier)
            {
                case ColorSchemeIdentifier.Brown:
                    return team ? Resources.GarvetroTeamProjectBrown16 : Resources.GarvetroProjectBrown16;
                case ColorSchemeIdentifier.Gray:
                    return team ? Resources.GarvetroTeamProjectGray16 : Resources.GarvetroProjectGray16;
                case ColorSchemeIdentifier.Green:
                    return team ? Resources.GarvetroTeamProjectGreen16 : Resources.GarvetroProjectGreen16;
                case ColorSchemeIdentifier.Red:
                    return team ? Resources.GarvetroTeamProjectRed16 : Resources.GarvetroProjectRed16;
                case ColorSchemeIdentifier.Yellow:
                    return team ? Resources.GarvetroTeamProjectYellow16 : Resources.GarvetroProjectYellow16;
                // Blue is the fallback for any identifier not listed, including Blue itself and
                // values added later.
                default:
                    return team ? Resources.GarvetroTeamProjectBlue16 : Resources.GarvetroProjectBlue16;
            }
        }
    }
}
