/*
 * Saves UI values into numbered slots, scales them by Gameflags.UISizeMultiplier, and later
 * restores the saved values. Callers pair each ScaleThis, YSizeThis or XSizeThis with the matching
 * reset on the same index. Each list grows with zero entries, so any non-negative index works, and
 * the object, Y and X lists keep separate index ranges.
 */
using CampaignClicker.UIWindow;
using Microsoft.Xna.Framework;
using GalvoVio;
using System.Collections.Generic;

namespace CampaignClicker.GameWindow.UI
{
    class UISizeContainer
    {
        internal static List<Vector2> Positions = new List<Vector2>();
        internal static List<float> Scales = new List<float>();

        internal static List<float> YSizes = new List<float>();
        internal static List<float> XSizes = new List<float>();


        internal static Vector2 Position1;
        internal static Vector2 Position2;
        internal static Vector2 Position3;

        internal static Vector2 Size1;
        internal static Vector2 Size2;
        internal static Vector2 Size3;

        internal static float Scale1;
        internal static float Scale2;
        internal static float Scale3;

        /// <summary>
        /// Saves the object's location and scale, then scales only the Y location and the scale,
        /// leaving X as it was. Example: with a multiplier of 1.5, a Y of 200 and a scale of 1
        /// become 300 and 1.5, and ResetThis restores 200 and 1. Calling it twice without a reset
        /// saves the already scaled values.
        /// </summary>
        internal static void ScaleThis(int Index, GameObject gobject)
        {
            while (Index >= Positions.Count)
            {
                Positions.Add(Vector2.Zero);
                Scales.Add(0f);
            }

            Positions[Index] = gobject.vLocation;
            Scales[Index] = gobject.scale;

            gobject.vLocation.Y = gobject.vLocation.Y * Gameflags.UISizeMultiplier;
            gobject.scale = gobject.scale * Gameflags.UISizeMultiplier;
        }

        /// <summary>
        /// Restores the whole location, including X, and the scale; the index must already have
        /// been filled by ScaleThis, or the list indexer throws.
        /// </summary>
        internal static void ResetThis(int Index,GameObject gobject)
        {
            gobject.vLocation = Positions[Index];
            gobject.scale = Scales[Index];
        }

        /// <summary>
        /// Saves only Y in its own slot and scales it; ResetYSizeThis with the same index puts it
        /// back.
        /// </summary>
        internal static void YSizeThis(int Index, ref Vector2 Pos)
        {
            while (Index >= YSizes.Count)
            {
                YSizes.Add(0f);
            }

            YSizes[Index] = Pos.Y;

            Pos.Y = Pos.Y * Gameflags.UISizeMultiplier;
        }

        internal static void ResetYSizeThis(int Index, ref Vector2 Pos)
        {
            Pos.Y = YSizes[Index];
        }

        internal static void XSizeThis(int Index, ref Vector2 Pos)
        {
            while (Index >= XSizes.Count)
            {
                XSizes.Add(0f);
            }

            XSizes[Index] = Pos.X;

            Pos.X = Pos.X * Gameflags.UISizeMultiplier;
        }

        internal static void ResetXSizeThis(int Index, ref Vector2 Pos)
        {
            Pos.X = XSizes[Index];
        }
    }
}
