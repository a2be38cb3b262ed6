/*
 * Extends Character with a list of components that are picked from the component codes listed on
 * each piece's skeleton node. Construction runs the base setup, then InitComponents, which creates
 * at most one component per distinct code; each skin colour component is then initialised,
 * recolours the character and triggers a rebuild of the pieces. Updates run the base character
 * first and then every component in list order. The draw methods draw the character and then each
 * component, giving it screen and world positions chosen by WillWorldOffsetDraw. More components
 * can be added later with AddAndInitialiseComponent.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Rendering;
using System;
using System.Collections.Generic;

namespace PixelCharacter
{
    /// <summary>
    /// this class extends the PixelCharacter and enables the use of Components, its internal update and life abilities and well everythign a component character could possible need in teh game loop other than the extra texture pointer.
    /// </summary>
    public class ComponentCharacter : Character
    {
        /// <summary>
        /// Order in this list is the order in which components are updated and drawn.
        /// </summary>
        public List<Component.IComponent> components;

        public ComponentCharacter(Rectangle baseRectangle, Random rnd, float _scale, float _WalkSpeed = 25, float FrameRateMultiPlier = 1, bool _WorldOffsetDraw = false, int Frames = 4, float FrameRate = 0.08f, CharacterPiecesBaseData[] characterbasearray = null) : base(baseRectangle, rnd, _scale, _WalkSpeed, FrameRateMultiPlier, _WorldOffsetDraw, Frames, FrameRate, characterbasearray)
        {
            // The list must exist before InitComponents runs, because InitComponents adds to it
            // without checking for null.
            components = new List<Component.IComponent>();

            this.InitComponents();
        }

        /// <summary>
        /// The returned list is new, but it holds the same data objects the pieces reference, in
        /// CharacterPieces order.
        /// </summary>
        public List<CharacterPiecesBaseData> PiecesAsBaseData()
        {
            List<CharacterPiecesBaseData> returnValue = new List<CharacterPiecesBaseData>();

            foreach (var character in CharacterPieces)
            {
                returnValue.Add(character.cosPiece);
            }

            return returnValue;
        }

        /// <summary>
        /// Rebuilds every piece from its own stored data at the current scale, passing the fixed
        /// values 5, 1 and 0.08f and a fresh Random rather than the values given to the
        /// constructor.
        /// </summary>
        public void SetUpCharacterPieces()
        {
            List<CharacterPiecesBaseData> charatcerpieces = new List<CharacterPiecesBaseData>();

            foreach (var charPie in this.CharacterPieces)
            {
                charatcerpieces.Add(charPie.cosPiece);
            }

            this.SetUpCharacterPieces(charatcerpieces.ToArray(), scale, 5, 1, 0.08f, new Random());
        }

        public override void SetTextureToUse(Texture2D textureToUse)
        {
            base.SetTextureToUse(textureToUse);
        }

        /// <summary>
        /// The component is added first and then initialised with the given parameter; a null list
        /// is recreated so the call still succeeds.
        /// </summary>
        public void AddAndInitialiseComponent(Component.IComponent newComponent, object componentInitialiseParam)
        {
            if (components != null)
            {
                this.components.Add(newComponent);
                this.components[this.components.Count - 1].Initialise(componentInitialiseParam);
            }
            else
            {
                this.components = new List<Component.IComponent>();
                this.components.Add(newComponent);
                this.components[0].Initialise(componentInitialiseParam);
            }
        }
        /// <summary>
        /// scrapes the character for components, both new and repeat and then runs init on each one once added to the pool.
        /// </summary>
        private void InitComponents()
        {

            //get all the different components
            List<char> hasCharacterComponent = new List<char>();

            // With no pieces, no components are collected, and the loop below finds nothing to
            // initialise.
            if (this.CharacterPieces != null)
            {
                foreach (var character in this.CharacterPieces)
                {
                    foreach (var singleChar in character.nodeData.components)
                    {
                        // Codes are deduplicated across all pieces, so two pieces that both list
                        // the same code give only one component.
                        if (!hasCharacterComponent.Contains(singleChar))
                        {
                            try
                            {
                                // The code is recorded even when the selector returns null, so
                                // each code is looked up once; any exception from the lookup is
                                // replaced by a single generic one.
                                var newComponent = Component.ComponentSelector.GetComponent(singleChar);
                                if (newComponent != null) this.components.Add(newComponent);
                                hasCharacterComponent.Add(singleChar);
                            }
                            catch
                            {
                                throw new Exception("No component definition found!");
                            }
                        }
                    }
                }
            }

            // Runs after collection so that every skin colour component is found, whichever piece
            // listed it.
            for (int i = 0; i < this.components.Count; i++)
            {
                if (this.components[i].GetType() == typeof(Component.SkinColourComponent))
                {
                    // Skin colour components built here are always initialised with EURASIAN
                    // before the colour is applied.
                    this.components[i].Initialise(Component.RACE.EURASIAN);
                    var tempObjectRef = (Component.SkinColourComponent)components[i];
                    tempObjectRef.FixSkinColour(this);
                    // The pieces are rebuilt once for each skin colour component, after its colour
                    // has been applied.
                    this.SetUpCharacterPieces();
                }
            }


        }
        /// <summary>
        /// Does the same work as the UpdateCharacter override, so calling both in one frame
        /// advances the character and its components twice.
        /// </summary>
        public void UpdateComponentCharacter(float DeltaTime)
        {
            base.UpdateCharacter(DeltaTime);

            foreach (var component in this.components)
            {
                component.Update(DeltaTime, this);
            }
        }

        public override void UpdateCharacter(float DeltaTime)
        {
            base.UpdateCharacter(DeltaTime);

            foreach (var component in this.components)
            {
                component.Update(DeltaTime, this);
            }

        }

        /// <summary>
        /// Passes false for base-object drawing and no position, so components get the Draw
        /// overload that takes no location.
        /// </summary>
        public void DrawComponentCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, SpriteFont GameFont)
        {
            this.DrawCharacter(pointspritebatch, CostumeSheet, Vector2.Zero, false);

            foreach (var component in this.components)
            {
                component.Draw(pointspritebatch, CostumeSheet, GameFont);
            }
        }

        /// <summary>
        /// Example: with WillWorldOffsetDraw true, vLocation (10,20) plus offset (5,0) is treated
        /// as world position (15,20), and its screen translation is passed first; otherwise (15,20)
        /// is treated as the screen position and its world translation is passed second.
        /// </summary>
        public void DrawComponentCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, SpriteFont GameFont, Vector2 offset)
        {
            this.DrawCharacter(pointspritebatch, CostumeSheet, offset);

            Vector2 tempOffset = this.vLocation + offset;

            if (WillWorldOffsetDraw)
            {
                foreach (var component in this.components)
                {
                    component.Draw(pointspritebatch, CostumeSheet, GameFont, RenderMath.TranslateWorldSpaceToScreenSpace(this.vLocation + offset), this.vLocation + offset);
                }
            }
            else
            {
                foreach (var component in this.components)
                {
                    component.Draw(pointspritebatch, CostumeSheet, GameFont, this.vLocation + offset, RenderMath.TranslateScreenSpaceToWorldSpace(this.vLocation + offset));
                }
            }
        }

        public override void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Texture2D ExtraTexture, Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
        {
            base.DrawCharacter(pointspritebatch, CostumeSheet, ExtraTexture, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
        }

        /// <summary>
        /// Only calls the base method with the first four arguments after the sprite batch and
        /// sheet.
        /// </summary>
        public override void DrawCharacter(SpriteBatch pointspritebatch, Texture2D CostumeSheet, Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true, bool WorldOffsetDistanceDrawXOnly = false, bool WorldOffsetDistanceDrawYOnly = true)
        {
            base.DrawCharacter(pointspritebatch, CostumeSheet, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);
        }

        /// <summary>
        /// Draws with the character's own texture first, then gives each component the same screen
        /// and world position pair as DrawComponentCharacter with an offset.
        /// </summary>
        public override void DrawCharacterWithInternalTexturePointer(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset_NoEffectOnWorldOffset, bool _isDrawingBaseObject = true, bool _isUsingScreenReductionMultiplier = true)
        {
            base.DrawCharacterWithInternalTexturePointer(pointspritebatch, GameFont, Offset_NoEffectOnWorldOffset, _isDrawingBaseObject, _isUsingScreenReductionMultiplier);

            Vector2 tempOffset = this.vLocation + Offset_NoEffectOnWorldOffset;

            if (WillWorldOffsetDraw)
            {
                foreach (var component in this.components)
                {
                    component.DrawComponentWithInternalTexture(pointspritebatch, GameFont, RenderMath.TranslateWorldSpaceToScreenSpace(this.vLocation + Offset_NoEffectOnWorldOffset), this.vLocation + Offset_NoEffectOnWorldOffset);
                }
            }
            else
            {
                foreach (var component in this.components)
                {
                    component.DrawComponentWithInternalTexture(pointspritebatch, GameFont, this.vLocation + Offset_NoEffectOnWorldOffset, RenderMath.TranslateScreenSpaceToWorldSpace(this.vLocation + Offset_NoEffectOnWorldOffset));
                }
            }
        }

    }
}
