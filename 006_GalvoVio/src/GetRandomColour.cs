/*
 * Picks a random bright colour as three channel values from 0 to 0.99, handed back either through
 * ref floats or as a Vector3.
 */
using System;
using Microsoft.Xna.Framework;

namespace GalvoVio

{
    public class GetRandomColour {

        public static Vector3 GetRandomBrightColour(Random Rnd) {
            float ColourRed = 0.0f;
            float ColourGreen = 0.0f;
            float ColourBlue = 0.0f;
            // The channels start at 0, so any channel the designator below leaves fixed stays
            // black in the returned Vector3.
            GetRandomBrightColour(ref ColourRed, ref ColourGreen, ref ColourBlue, Rnd);
            return new Vector3( ColourRed, ColourGreen, ColourBlue);
        }

        public static void GetRandomBrightColour(ref float Red, ref float Green, ref float Blue, Random Rnd) {
		
		    bool ValidColours = false;
            bool Affect_Red = true;
            bool Affect_Green = true;
            bool Affect_Blue = true;
		    // Next(0, 15) gives 0 to 14. Values 0 to 5 fix one or two channels at their incoming
		    // value, and values 6 to 14, nine cases out of fifteen, randomise all three channels.
		    int RandomColourDesignatorInt = Rnd.Next(0, 15);
		    if ( RandomColourDesignatorInt == 0    ) {
			    Affect_Red = false;
		    } else if ( RandomColourDesignatorInt == 1    ) {
                Affect_Green = false;
		    } else if ( RandomColourDesignatorInt == 2    ) {
                Affect_Blue = false;
		    } else if ( RandomColourDesignatorInt == 3    ) {
                
                Affect_Red = false;
                Affect_Green = false;

		    } else if ( RandomColourDesignatorInt == 4    ) {
		    
                Affect_Red = false;
                Affect_Blue = false;
		    
		    } else if ( RandomColourDesignatorInt == 5    ) {
               
                Affect_Green = false;
                Affect_Blue = false;
		    }

		    // The free channels are redrawn in steps of 0.01 until at least one channel is above
		    // 0.7. A fixed incoming value above 0.7 ends the loop after the first pass.
		    while (ValidColours !=  true) {
                if (Affect_Red) {
				    Red = Rnd.Next(0, 100) * 0.01f;
			    }
                if (Affect_Green) {
				    Green = Rnd.Next(0, 100) * 0.01f;
			    }
                if (Affect_Blue) {
				    Blue = Rnd.Next(0, 100) * 0.01f;
			    }
			
			    if (Red > 0.7f || Green > 0.7f || Blue > 0.7f) {
				    ValidColours = true;
			    }
		    }
	    }

    }
}
