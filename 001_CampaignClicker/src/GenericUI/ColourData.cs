/*
 * Holds shared RGB colours as Vector3 values in the 0 to 1 range and applies preset colour schemes
 * to UIBar instances. Other UI code reads the static fields directly. Each Set...Bar helper passes
 * five colours to UIBar.SetUpColours, and most of the helpers reuse the two standard dark
 * background colours.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;

namespace CampaignClicker.GenericUI
{
    class ColourData
    {
        /// <summary>
        /// These fields are static and not readonly, so assigning one anywhere changes the colour
        /// for every later reader across the UI. TapReminder passes this value's X, Y and Z as
        /// separate red, green and blue arguments.
        /// </summary>
        internal static Vector3 GoldTextColour = new Vector3(1, 0.7f, 0);
        internal static Vector3 MainRed = new Vector3(0.9019608f, 0.3529412f, 0.3529412f);
        internal static Vector3 DarkRed = new Vector3(0.39215687f, 0.09803922f, 0.09803922f);
        internal static Vector3 MainGreen = new Vector3(0.41960785f, 0.9137255f, 0.3529412f);
        internal static Vector3 DarkerMainGreen = new Vector3(0.3019608f, 0.8745098f, 0.19607843f);
        internal static Vector3 DarkGreen = new Vector3(0, 0.50980395f, 0);
        internal static Vector3 DisabledGray = new Vector3(0.0023529413f, 0.0019607844f, 0.0019607844f);

        internal static Vector3 BabyBlue = new Vector3(0.7f, 0.7f, 1);
        internal static Vector3 PopUpBoxTextHeadingColour = new Vector3(1, 0.9f, 0.8f);
        internal static Vector3 MainOrange = new Vector3(0.8156863f, 0.57254905f, 0.1882353f);
        /// <summary>
        /// These two form the background pair that most bar presets pass as their first two
        /// arguments, with the edge colour first and the centre colour second.
        /// </summary>
        internal static Vector3 StandardDarkBGCenter = new Vector3(0.09803922f, 0.101960786f, 0.07058824f);
        internal static Vector3 StandardDarkerBGEdge = new Vector3(0.1764706f, 0.15686275f, 0.11764706f);


        internal static Vector3 Building_Green = new Vector3(0.4745098f, 0.7254902f, 0.28627452f);
        internal static Vector3 Stats_Blue = new Vector3(0.39215687f, 0.8039216f, 0.9607843f);
        internal static Vector3 UpgradesOrange = new Vector3(0.9019608f, 0.64705884f, 0.14901961f);
        internal static Vector3 AchievementsSeaGreen = new Vector3(0.63529414f, 0.77254903f, 0.77254903f);
        internal static Vector3 UpgradesOrange_BG = new Vector3(0.5686275f, 0.40784314f, 0.09019608f);
        internal static Vector3 GlobalStatsPale = new Vector3(1f, 0.98039216f, 0.8627451f);
        internal static Vector3 Options_Cysn = new Vector3(0.41960785f, 0.7254902f, 0.6392157f);
        internal static Vector3 U_Icon = new Vector3(0.2f, 0.2f, 0.8f);
        internal static Vector3 G_Icon = new Vector3(0, 1f, 0);
        internal static Vector3 Y_Icon = new Vector3(1f, 1f, 0f);
        internal static Vector3 R_Icon = new Vector3(1, 0.2f, 0.2f);
        internal static Vector3 P_Icon = new Vector3(1, 0f, 0.5f);
        internal static Vector3 T_Icon = new Vector3(1, 0.7f, 0.5f);
        internal static Vector3 O_Icon = new Vector3(1, 0.5f, 0f);
        internal static Vector3 DG_Icon = new Vector3(0.1f, 0.5f, 0.1f);

        /// <summary>
        /// Button frame colours come in pairs: each frame colour is followed by the matching text
        /// colour in the next field.
        /// </summary>
        internal static Vector3 UIButton_FrameGreen = new Vector3(0.3f,0.6f,0.3f);
        internal static Vector3 UIButton_FrameGreenTextClr = new Vector3(0.8f,1f,0.8f);
        internal static Vector3 UIButton_FrameRed = new Vector3(0.5f, 0.1f, 0.1f);
        internal static Vector3 UIButton_FrameRedTextClr = new Vector3(0.9f, 0.8f,0.8f);
        internal static Vector3 UIButton_FrameGrey = new Vector3(0.1f, 0.1f, 0.1f);
        internal static Vector3 UIButton_FrameGreyTextClr = new Vector3(0.3f, 0.3f, 0.3f);
        internal static Vector3 UIButton_FrameNormal = new Vector3(0.6666667f, 0.627451f, 0.6666667f);
        internal static Vector3 UIButton_FrameNormalTextClr = new Vector3(0.9411765f,0.9411765f,0.9411765f);

        /// <summary>
        /// GetFactionColour below returns one of these two. The Dull variants that follow are
        /// public, while the rest of the table is internal.
        /// </summary>
        internal static Vector3 DemocratBlue = new Vector3(0.4f, 0.4f, 0.9f);
        internal static Vector3 RepublicanRed = new Vector3(0.9f, 0.4f, 0.4f);

        public static Vector3 DullRepublicRed = new Vector3(0.7f, 0.1f, 0.1f);
        public static Vector3 DullDemocraticBlue = new Vector3(0.1f, 0.1f, 0.7f);

        internal static Vector3 GlobalBrown = new Vector3(0.5f, 0.35f, 0.2f);

        /// <summary>
        /// Each bar preset passes two background colours and then three fill colours. The fourth
        /// and fifth arguments are literals local to each preset rather than named fields, so
        /// editing a named field here never changes them.
        /// </summary>
        internal static void SetRedBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainRed, new Vector3(0.8156863f, 0.34901962f, 0.34901962f), new Vector3(0.49411765f, 0.1254902f, 0.1254902f));
        }
        internal static void SetGreenBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainGreen, new Vector3(0.34901962f, 0.8156863f, 0.34901962f), new Vector3(0.1254902f, 0.49411765f, 0.1254902f));
        }


        internal static void SetBlueBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainGreen, new Vector3(0.34901962f, 0.34901962f, 0.8156863f), new Vector3(0.1254902f, 0.1254902f, 0.49411765f));
        }
        internal static void SetSuperGreenBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainGreen, new Vector3(0.3882353f, 0.8156863f, 0.3882353f), new Vector3(0.16470589f, 0.7294118f, 0.16470589f));
        }
        internal static void SetOrangeBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainOrange, new Vector3(0.89411765f, 0.6509804f, 0.26666668f), new Vector3(0.7372549f, 0.49411765f, 0.12941177f));
        }
        internal static void SetGreyBar(UIBar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, new Vector3(0.47058824f, 0.47058824f, 0.47058824f), new Vector3(0.627451f, 0.627451f, 0.627451f), new Vector3(0.35686275f, 0.35686275f, 0.35686275f));
        }
        /// <summary>
        /// This is the only preset that does not use the standard background pair; it passes its
        /// own two background colours.
        /// </summary>
        internal static void SetTanBar(UIBar uibar)
        {
            uibar.SetUpColours(new Vector3(0.1764706f, 0.15686275f, 0.12156863f), new Vector3(0.19607843f, 0.1764706f, 0.13725491f), new Vector3(0.48235294f, 0.3882353f, 0.29411766f), new Vector3(0.57254905f, 0.48235294f, 0.39607844f), new Vector3(0.3882353f, 0.30588236f, 0.22352941f));
        }
        
        /// <summary>
        /// Only the single compared faction value yields DemocratBlue. Every other value, including
        /// any faction added to the enum later, falls through to RepublicanRed.
        /// </summary>
        internal static Vector3 GetFactionColour(MainCandidateSelect.Faction faction)
        {
            if (faction == MainCandidateSelect.Faction.Democrat_Clinton_Left)
            {
                return DemocratBlue;
            }
            else
            {
                return RepublicanRed;
            }
        }
    }
}
