/*
 * Wraps an int that passes either end of Min to Max to the opposite end, so Max+1 or Max+5 becomes
 * Min. Values in range are left unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace GalvoVio {
    class WrapValue {
        
        internal static void Wrap( ref int Value, int Min, int Max) {
            
            if (Value > Max) {
                Value = Min;
            } else if (Value < Min) {
                Value = Max;
            }
        }

    }
}
