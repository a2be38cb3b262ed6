/*
 * Eases a GameObject's fAlpha from a start value to an end value over a set time. SetAlpha arms a
 * blend, UpdateAdvanncedColourController advances it each frame, and CommitAlpha finishes by
 * writing the end value to fAlpha and fTargetAlpha.
 */
using Microsoft.Xna.Framework;

namespace GalvoVio.Objects
{
    public class AdvanncedColourController
    {
        float FullColourBlendTime;
        float TimeSpendAgainstCOlourBlend;

        Vector3 CurrentColour;
        Vector3 StartColour;
        Vector3 EndColour;


        float FullAlphaBlendTime;
        float TimeSpendAgainstAlphaBlend;
        float StartAlpha;
        float EndAlpha;


        public void SetAllColours(Vector3 StartColours, Vector3 EndColours, float TimeForBlend)
        {

        }
        public void SetAlpha(float _AlphaAtStart, float AlphaAtEnd, float TimeForBlend)
        {
            StartAlpha = _AlphaAtStart;
            EndAlpha = AlphaAtEnd;
            FullAlphaBlendTime = TimeForBlend;

            TimeSpendAgainstAlphaBlend = 0;

            // A zero blend time sets the timer to -0.1, so the next update sees a negative timer
            // and commits EndAlpha at once.
            if (TimeSpendAgainstAlphaBlend == FullAlphaBlendTime)
            {
                TimeSpendAgainstAlphaBlend = -.1f;
            }

        }
        public void UpdateAdvanncedColourController(float DeltaTime, GameObject gameobjectforcolour)
        {
            // False for a finished blend and for a negative blend time, so nothing changes.
            if (TimeSpendAgainstAlphaBlend < FullAlphaBlendTime)
            {
                if (TimeSpendAgainstAlphaBlend < 0)
                {
                    CommitAlpha(gameobjectforcolour);
                }
                else
                {
                    // Time advances before sampling. For example, 0.5 s into a 2 s blend from 0 to
                    // 1 passes 0.25 to the curve. Once the full time is reached, CommitAlpha snaps
                    // to EndAlpha.
                    TimeSpendAgainstAlphaBlend += DeltaTime;
                    gameobjectforcolour.fAlpha = StartAlpha + (SinCurves.GetEaseinAndOutCurveValue(TimeSpendAgainstAlphaBlend / FullAlphaBlendTime) * (EndAlpha - StartAlpha));


                    if (TimeSpendAgainstAlphaBlend >= FullAlphaBlendTime)
                    {
                        CommitAlpha(gameobjectforcolour);
                    }
                }
            }
        }

        private void CommitAlpha(GameObject gameobjectforcolour)
        {
            gameobjectforcolour.fAlpha = EndAlpha;
            gameobjectforcolour.fTargetAlpha = EndAlpha;
            TimeSpendAgainstAlphaBlend = FullAlphaBlendTime;
        }
    }
}
