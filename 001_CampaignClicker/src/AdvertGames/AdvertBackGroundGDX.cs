/*
 * Picks and drives the full-screen backdrop for a special mini-game: the space scene for
 * InvestInEducation, and the flag for every other special. StartnewGame must run before the
 * update, draw or rotate methods, because they branch on the stored special and the space object
 * exists only once an education game has started. The update counts down a duration and sets
 * IsDone once the chosen backdrop has fully faded out after EndGame.
 */
using Microsoft.Xna.Framework;
using GalvoVio;
using Microsoft.Xna.Framework.Graphics;
using CampaignClicker.GenericUI;
using CampaignClicker.GameWindow.UI.Specials;

namespace CampaignClicker.AdvertGames
{
    class AdvertBackGroundGDX
    {
        USAFlag flag;


        public bool IsDone;

        /// <summary>
        /// Seconds left before the update starts asking the manager to end the game.
        /// </summary>
        float Timer;
        SpecialType speicialtype;
        Space space;
        public AdvertBackGroundGDX()
        {
            flag = new USAFlag();
        }

        public void StartnewGame(SpecialType special)
        {
            speicialtype = special;

            IsDone = false;
            // A new space scene is built for each education game, while the flag keeps its
            // instance and only restarts its fade from 0 to 1.
            if (special == SpecialType.InvestInEducation)
            {
                space = new Space();
                space.StartGame();
            }
            else
            {
                flag.SetAlpha(false, 0.3f, 0f, 1f);
            }

            SetPositionsOnRotate();

            // Duration in seconds: 50 by default, 70 for education and 80 for the eagle.
            Timer = 50;

            if (special == SpecialType.InvestInEducation)
            {
                Timer = 70;
            }

            if (special == SpecialType.EagleActive)
            {
                Timer = 80;
            }
        }

        public void EndGame(  )
        {
            if (speicialtype == SpecialType.InvestInEducation)
            {
                space.EndGame();
            }
            else
            {
                flag.SetAlpha(false, 0.3f, 1f, 0f);
            }
        }



        public bool UpdateAdvertBackGroundGDX(float DeltaTime)
        {
            bool Deactivate = false;


            if (Orientation.RotationFlippedThisFrame == true)
            {
                SetPositionsOnRotate();
            }



            if (speicialtype == SpecialType.InvestInEducation)
            {
                space.UpdateSpace(DeltaTime);
            }
            else
            {
                flag.UpdateUSAFlag(DeltaTime);
            }

            Timer -= DeltaTime;

            // After the countdown, this returns true on every update while the flag's target alpha
            // is nonzero, that is, until EndGame has set the flag fading to 0.
            if (Timer <= 0)
            {
                if (flag.fTargetAlpha != 0)
                {
                    Deactivate = true;
                }
            }

            // Done only when EndGame has aimed the fade at 0 and the alpha has actually reached 0.
            if (speicialtype == SpecialType.InvestInEducation)
            {
                if (space.fTargetAlpha == 0)
                {
                    if (space.fAlpha == 0)
                    {
                        IsDone = true;
                    }
                }
            }
            else
            {
                if (flag.fTargetAlpha == 0)
                {
                    if (flag.fAlpha == 0)
                    {
                        IsDone = true;
                    }
                }
            }



            return Deactivate;

        }

        public void DrawAdvertBackGroundGDX()
        {
            if (speicialtype == SpecialType.InvestInEducation)
            {
                space.DrawSpace();
            }
            else
            {
                flag.DrawUSAFlag();
            }
        }

        public void SetPositionsOnRotate()
        {
            if (speicialtype == SpecialType.InvestInEducation)
            {
                space.SetPositionsOnRotate();
            }
            else
            {
                flag.SetPositionsOnRotate();
            }
        }



    }
}
