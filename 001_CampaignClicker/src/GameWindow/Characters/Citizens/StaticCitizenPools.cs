/*
 * Holds one shared CharacterPool per audience type, all created together on the first request.
 * Each request is forwarded to the pool indexed by the audience's integer value.
 */
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Objects;
namespace CampaignClicker.GameWindow.Characters.Citizens
{
    internal class StaticCitizenPools
    {
        static  CharacterPool[] Characters;
        internal static PixelCharacter.Character GetPixelCharacter(AudienceType audience, ref bool IsFlying, ref  DualSinOscillator FlightController, out Texture2D TextureToUse)
        {
            if (Characters == null)
            {
                Characters = new CharacterPool[5];
                for (int i = 0; i < Characters.Length; i++)
                {
                    // Pool i is created for the audience type whose integer value is i, so the
                    // lookup below can index by (int)audience.
                    Characters[i] = new CharacterPool((AudienceType)i);
                }
            }
            return Characters[(int)audience].GetCharacter( ref IsFlying,ref FlightController, out TextureToUse);
        }
    }
}
