/*
 * Builds the title's ring of eight wedge pieces, each turned a further quarter of pi so together
 * they close a full circle, and grows them as one with a shared pop lerper. The manager waits out
 * a short delay, then advances the lerper at half speed; each piece draws at its own scale times
 * the lerper's current value, with all back pieces drawn before any front piece. After an
 * orientation change each piece resets its scale and the manager copies piece zero's scale into
 * ScaleOfAPiece for other code to use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using System.Collections.Generic;
using CampaignClicker.GenericUI;
using static CampaignClicker.Title.LogoManager;
using static GalvoVio.Lerp.PopLerper;
using Lerp = GalvoVio.Lerp;

namespace CampaignClicker.TitleScreen
{
    internal class CircleManager
    {
        List<CirclePiece> circlepieces;
        public Lerp.PopLerper poplerper;

        /// <summary>
        /// Copied from the first piece on each rotation layout; CircleWithStars passes it to the
        /// stars as their draw scale.
        /// </summary>
        public float ScaleOfAPiece;

        float Delay;

        public CircleManager(bool IsFoGetStuffSCreen)
        {
            circlepieces = new List<CirclePiece>();

            for (int i = 0; i < 8; i++)
            {
                CirclePiece newcp = new CirclePiece(i, IsFoGetStuffSCreen);
                circlepieces.Add(newcp);
            }

            poplerper = new Lerp.PopLerper(0,1.5f,1, 0.4f,0.2f,0,null);
            // The lerper is not advanced until this 0.3 second wait has run down.
            Delay = 0.3f;
        }

        public void UpdateCircleManager(float DeltaTime)
        {
            // Once the delay is over only half of DeltaTime is fed in, so this pop plays at half
            // the rate of the title text lerpers built with the same settings.
            if (Delay > 0)
                Delay -= DeltaTime;
            else
                poplerper.OnUpdate(DeltaTime*0.5f);

            for (int i = 0; i < 8; i++)
                circlepieces[i].UpdateCirclePiece(DeltaTime, poplerper.CurrentValue);

        }

        public void DrawCircleManager(Vector2 Offset)
        {
            // Two passes, so every back piece sits beneath every front piece and not only beneath
            // its own.
            for (int i = 0; i < 8; i++)
                circlepieces[i].DrawCircleBackPiece(Offset, poplerper.CurrentValue);
            for (int i = 0; i < 8; i++)
                circlepieces[i].DrawCirclePiece(Offset, poplerper.CurrentValue);
        }

        public void SetPostionsOnRotate()
        {
            for (int i = 0; i < 8; i++)
                circlepieces[i].SetPositionsOnRotate();

            ScaleOfAPiece = circlepieces[0].scale;
        }
    }

    class CirclePiece : GameObject
    {
        GameObject secondarypiece;
        public CirclePiece(int Index, bool IsFoGetStuffSCreen)
        {
            DrawRect = new Microsoft.Xna.Framework.Rectangle(464, 384, 208, 108);
            // The origin lies below the drawn region, so rotating about it swings each piece
            // around the shared point at vLocation.
            DrawOrigin = new Vector2(208, 288);

            float RotateAmount = (float)System.Math.PI / 4;
            // Pieces sit pi/4 apart: index 3 turns 3π/4 and index 7 turns 7π/4.
            Rotation = RotateAmount * (Index);

            vLocation = new Vector2(512, 384);

            SetAllColours(ColourData.DullRepublicRed);

            secondarypiece = new GameObject();
            secondarypiece.DrawRect = new Microsoft.Xna.Framework.Rectangle(464, 673, 208, 288);
            // The back piece shares location and origin, and is drawn with this piece's rotation,
            // so it stays in step with the front piece.
            secondarypiece.vLocation = this.vLocation;
            secondarypiece.DrawOrigin = this.DrawOrigin;
            secondarypiece.SetAllColours(0.92156862745098039215686274509804f, 0.85490196078431372549019607843137f, 0.85098039215686274509803921568627f);

            // Replaces only the front piece's colour; the back piece keeps its own colours.
            if (IsFoGetStuffSCreen)
            {
                SetAllColours(ColourData.MainOrange);
            }

        }

        public void UpdateCirclePiece(float DeltaTime, float ScaleMultiplier)
        {
            if(ScaleMultiplier > 0)
                secondarypiece.UpdateColours(DeltaTime);
        }

        public void DrawCircleBackPiece(Vector2 Offset, float ScaleMultiplier)
        {
            if (ScaleMultiplier > 0)
                secondarypiece.Draw(AssetContainer.spriteBatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale * ScaleMultiplier, Rotation, true);
        }

        public void DrawCirclePiece(Vector2 Offset, float ScaleMultiplier)
        {
            if (ScaleMultiplier > 0)
                Draw(AssetContainer.spriteBatch, AssetContainer.TitleScreen_CC, vLocation + Offset, scale * ScaleMultiplier, Rotation, true);
        }

        public void SetPositionsOnRotate()
        {
            scale = 1.5f;
            // Portrait uses a fixed 1.5; landscape replaces it with the screen's Y reduction
            // multiplier.
            if (Orientation.IsLandscape)
            {
                scale = 1 * Galvovio.ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
