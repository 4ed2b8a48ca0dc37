/*
 * Defines two fixed colour palettes as static readonly System.Drawing colours. The first is a flat
 * set of four. The second is grouped into the nested Main, Secondary and Accent classes. Every
 * colour is built once, at type initialisation, from red, green and blue components, and is only
 * read afterwards.
 */
using System.Drawing;

namespace TorvaZa.Branding
{
    public static class OBRERO
    {
        #region Fields

        /// <summary>
        /// FromArgb with three arguments sets alpha to 255, so each colour in this file is fully
        /// opaque.
        /// </summary>
        public static readonly Color BrandBlack = Color.FromArgb(35, 31, 32);
        public static readonly Color BrandDarkGrey = Color.FromArgb(98, 98, 99);
        public static readonly Color BrandPink = Color.FromArgb(231, 18, 148);
        public static readonly Color BrandSilver = Color.FromArgb(188, 189, 192);

        #endregion Fields
    }

    /// <summary>
    /// NorleRo holds nothing but nested static classes, so its colours are reached as NorleRo.Main,
    /// NorleRo.Secondary or NorleRo.Accent followed by the field name.
    /// </summary>
    public class NorleRo
    {
        #region Classes

        public static class Main
        {
            #region Fields

            public static readonly Color GreyDark = Color.FromArgb(11, 35, 44);

            #endregion Fields
        }

        public static class Secondary
        {
            #region Fields

            public static readonly Color GreyMedium = Color.FromArgb(53, 74, 85);
            public static readonly Color GreyLight = Color.FromArgb(95, 117, 129);
            public static readonly Color BackGround = Color.FromArgb(245, 245, 245);
            public static readonly Color SteelDark = Color.FromArgb(48, 105, 128);
            public static readonly Color SteelMedium = Color.FromArgb(139, 186, 211);
            public static readonly Color SteelLight = Color.FromArgb(197, 220, 234);

            #endregion Fields
        }

        public static class Accent
        {
            #region Fields

            public static readonly Color Blue = Color.FromArgb(0, 205, 246);

            #endregion Fields
        }

        #endregion Classes
    }
}
