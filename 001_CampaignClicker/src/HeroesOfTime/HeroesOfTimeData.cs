using Microsoft.Xna.Framework;

namespace CampaignClicker.HeroesOfTime.HeroesOfTimeCharacters
{
    // Where each hero of time sits on the people sheet: a 16x16 portrait, and a 4-frame idle strip below it.
    class HeroesOfTimeData
    {
        internal static Rectangle GetHeroPotraitRect(HeroOfTime herotype)
        {
            return new Rectangle((int)herotype * 16, 976, 16, 16);
        }

        internal static Rectangle GetHeroDrawData(HeroOfTime herotype, ref int FramesForIdle)
        {
            FramesForIdle = 4;
            return new Rectangle((int)herotype * 64, 992, 16, 16);
        }
    }
}
