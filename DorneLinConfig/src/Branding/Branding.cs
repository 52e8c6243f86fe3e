/*
 * Holds fixed RGB palettes as static readonly Color values. OBRERO has four generic brand colours,
 * and NorleRo groups its colours into nested Main, Secondary and Accent classes, which the main
 * form reads for its background, secondary and negative-status colours.
 */
using System.Drawing;

namespace DorneLinConfig.Branding
{
    public static class OBRERO
    {
        // Brand Colors - Generic
        public static readonly Color BrandBlack = Color.FromArgb(35, 31, 32);
        public static readonly Color BrandDarkGrey = Color.FromArgb(98, 98, 99);
        public static readonly Color BrandPink = Color.FromArgb(231, 18, 148);
        public static readonly Color BrandSilver = Color.FromArgb(188, 189, 192);

    }

    public class NorleRo
    {
        public static class Main
        {
            public static readonly Color GreyDark = Color.FromArgb(11, 35, 44);
        }

        public static class Secondary
        {
            public static readonly Color GreyMedium = Color.FromArgb(53, 74, 85);
            public static readonly Color GreyLight = Color.FromArgb(95, 117, 129);
            /// <summary>
            /// Near-white (245, 245, 245); the main form exposes it as both BrandLightBackground
            /// and the public InfoColor.
            /// </summary>
            public static readonly Color BackGround = Color.FromArgb(245, 245, 245);

            // Dark to Light
            public static readonly Color SteelDark = Color.FromArgb(48, 105, 128);
            public static readonly Color SteelMedium = Color.FromArgb(139, 186, 211);
            public static readonly Color SteelLight = Color.FromArgb(197, 220, 234);

        }

        public static class Accent
        {
            public static readonly Color Blue = Color.FromArgb(0, 205, 246);
        }
    }

}
