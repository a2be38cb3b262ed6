/*
 * Slides a group of UI elements in from and out to the left by lerping a horizontal offset between
 * -OffsetValue (hidden) and 0 (on screen). The constructor parks the lerper at the hidden position
 * and starts a slide-in straight away if the group starts active. Each frame
 * UpdateCounterLerperManager compares the requested state with the current one, starts a slide
 * when they differ, advances the lerper and rebuilds Offset. Callers add Offset to their draw and
 * hit-test positions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using GalvoVio.Rendering;
using CampaignClicker.MainCandidateSelect;

namespace CampaignClicker.GameWindow.UI.Counters
{
    class CounterLerperManager
    {
        LerpHandler_Float lerper;

        public bool Active = true;

        public Vector2 Offset;

        bool IsBigFastOne = false;

        internal static float DefaultOffsetValue = 600;

        float OffsetValue;

        public CounterLerperManager(bool IsActive, bool IsBigFastOneForCounters = false)
        {
            OffsetValue = DefaultOffsetValue;
            IsBigFastOne = IsBigFastOneForCounters;
            if (IsBigFastOne)
            {
                // The large group travels 1100 instead of the default 600, so it starts far enough
                // left to be fully hidden.
                OffsetValue = 1100;
            }

            Active = IsActive;

            lerper = new LerpHandler_Float();
            // Both ends of the lerp are -OffsetValue, so Offset starts fully hidden until LerpOn
            // replaces the lerp.
            lerper.SetLerp(true, -OffsetValue, -OffsetValue, 1f, false);
            if (IsActive)
            {
                LerpOn();
            }

            Offset = new Vector2(lerper.Value, 0f);
        }

        void LerpOn()
        {
            lerper.SetLerp(false, -OffsetValue, 0f, 1f, true);
            Active = true;
        }

        void LerpOff()
        {
            Active = false;
            float Multipler = 1f;
            if (IsBigFastOne)
            {
                // Only the large group leaves with a multiplier of 8 instead of 1.
                Multipler = 8f;
            }
            lerper.SetLerp(false, 0f, -OffsetValue, Multipler, true);
        }

        public void UpdateCounterLerperManager(float DeltaTime, bool IsActive)
        {
            // A slide starts only when the request changes, so a slide already running isn't
            // restarted every frame.
            if (Active != IsActive)
            {
                if (!Active)
                {
                    LerpOn();
                }
                else
                {
                    LerpOff();
                }
            }

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0f);
        }
    }
}
