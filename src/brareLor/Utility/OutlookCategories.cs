/*
 * Builds a fixed lookup table that pairs each Outlook category color value with a display name and
 * a System.Drawing color. The table is filled once, in the CategoryColors constructor. Lookups
 * should match on OutlookColorEnum, since the list order only follows the order of the Add calls.
 */
using System.Collections.Generic;
using System.Drawing;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace brareLor.Utility
{
    /// <summary>
    /// Plain data holder for one entry of the category color table.
    /// </summary>
    public class OutlookCategory
    {
        /// <summary>
        /// Holds the OlCategoryColor value cast to int, so it can be compared with integer color
        /// values.
        /// </summary>
        public int OutlookColorEnum { get; set; } //color enum in outlook
        public Color OutlookCategoryColor { get; set; }//assigned color
        public string OutlookCategoryColorName { get; set; } // color name in outlook
    }

    public class CategoryColors
    {
        /// <summary>
        /// Public and mutable, so callers can change the table after construction. Each
        /// CategoryColors instance builds its own list.
        /// </summary>
        public List<OutlookCategory> lstCategoryColors = new List<OutlookCategory>();
        /// <summary>
        /// Adds 25 entries, one for each color value from Red to Dark Maroon. There is no entry for
        /// olCategoryColorNone, so a lookup by that value finds nothing.
        /// </summary>
        public CategoryColors()
        {
            // One variable is reused for every entry. Each block must assign a new instance before
            // setting properties. Otherwise the same object would be added twice, and the second
            // set of values would overwrite the first entry.
            OutlookCategory objOutlookCatColor = null;

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorRed;
            objOutlookCatColor.OutlookCategoryColorName = "Red";
            // Entries with a matching named System.Drawing color use that constant directly.
            objOutlookCatColor.OutlookCategoryColor = Color.Red;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorOrange;
            objOutlookCatColor.OutlookCategoryColorName = "Orange";
            objOutlookCatColor.OutlookCategoryColor = Color.Orange;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorPeach;
            objOutlookCatColor.OutlookCategoryColorName = "Peach";
            // The three-argument Color.FromArgb gives a fully opaque color, so only red, green and
            // blue are supplied.
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(0xFF, 0x81, 0x41);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorYellow;
            objOutlookCatColor.OutlookCategoryColorName = "Yellow";
            objOutlookCatColor.OutlookCategoryColor = Color.Yellow;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorGreen;
            objOutlookCatColor.OutlookCategoryColorName = "Green";
            objOutlookCatColor.OutlookCategoryColor = Color.Green;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorTeal;
            objOutlookCatColor.OutlookCategoryColorName = "Teal";
            objOutlookCatColor.OutlookCategoryColor = Color.Teal;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorOlive;
            objOutlookCatColor.OutlookCategoryColorName = "Olive";
            objOutlookCatColor.OutlookCategoryColor = Color.Olive;
            // Olive uses the named constant, while Dark Olive below uses an explicit value, so the
            // two are defined independently.
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorBlue;
            objOutlookCatColor.OutlookCategoryColorName = "Blue";
            objOutlookCatColor.OutlookCategoryColor = Color.Blue;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorPurple;
            objOutlookCatColor.OutlookCategoryColorName = "Purple";
            objOutlookCatColor.OutlookCategoryColor = Color.Purple;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorMaroon;
            objOutlookCatColor.OutlookCategoryColorName = "Maroon";
            objOutlookCatColor.OutlookCategoryColor = Color.Maroon;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorSteel;
            objOutlookCatColor.OutlookCategoryColorName = "Steel";
            // Steel has no named System.Drawing constant and is given as explicit RGB bytes.
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(0xE0, 0xDF, 0xDB);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkSteel;
            // Display names for the dark variants contain a space, unlike the enum member names,
            // so they cannot be derived from the enum by string matching.
            objOutlookCatColor.OutlookCategoryColorName = "Dark Steel";
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(0x1D, 0x27, 0x39);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorGray;
            objOutlookCatColor.OutlookCategoryColorName = "Gray";
            // Gray and the Dark Gray entry below keep the System.Drawing names.
            objOutlookCatColor.OutlookCategoryColor = Color.Gray;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkGray;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Gray";
            // In System.Drawing, Color.DarkGray is lighter than Color.Gray, so this entry's color
            // is lighter than the Gray entry's color despite its name.
            objOutlookCatColor.OutlookCategoryColor = Color.DarkGray;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorBlack;
            objOutlookCatColor.OutlookCategoryColorName = "Black";
            objOutlookCatColor.OutlookCategoryColor = Color.Black;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkRed;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Red";
            objOutlookCatColor.OutlookCategoryColor = Color.DarkRed;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkOrange;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Orange";
            // Named constants are used where System.Drawing has one with the same name, as here
            // and for Dark Red and Dark Green.
            objOutlookCatColor.OutlookCategoryColor = Color.DarkOrange;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkPeach;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Peach";
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(0xDE, 0x7E, 0x5D);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkYellow;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Yellow";
            // Written in decimal instead of hex. Both forms give the same kind of opaque RGB
            // color.
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(128, 128, 0);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkGreen;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Green";
            // Color.DarkGreen is a named constant, unlike the neighboring dark entries, which use
            // explicit values.
            objOutlookCatColor.OutlookCategoryColor = Color.DarkGreen;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkTeal;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Teal";
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(28, 93, 66);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkOlive;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Olive";
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(0x55, 0x6B, 0x2F);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkBlue;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Blue";
            // Dark Blue uses a named constant, and the two entries after it use explicit RGB
            // values.
            objOutlookCatColor.OutlookCategoryColor = Color.DarkBlue;
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkPurple;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Purple";
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(85, 26, 139);
            lstCategoryColors.Add(objOutlookCatColor);

            objOutlookCatColor = new OutlookCategory();
            objOutlookCatColor.OutlookColorEnum = (int)Outlook.OlCategoryColor.olCategoryColorDarkMaroon;
            objOutlookCatColor.OutlookCategoryColorName = "Dark Maroon";
            // This is the last entry, so the list ends with Dark Maroon. Any new color must be
            // added as its own block with a new instance.
            objOutlookCatColor.OutlookCategoryColor = Color.FromArgb(139, 28, 98);
            lstCategoryColors.Add(objOutlookCatColor);
        }
    }
}
