/*
 * Builds a vertical stack of buttons, one for each sub-piece type of the current root piece. It
 * highlights the selected button and announces a newly picked type with a SUB_PIECE_TAPPED event.
 * It starts on the head group with HAT highlighted. A MAIN_PIECE_TAPPED event rebuilds the buttons
 * for the tapped root type. Each update restacks the buttons from vLocation and runs every
 * button's hit test. For a pressed button it recolours the row, but fires the event only when the
 * type differs from the last one picked.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Objects;
using GalvoVio.Input;

namespace PixelCharacter.CustomisationScreen
{
    class SubPieceGroupPicker
    {
        List<SubPieceButton> buttons;
        SubPieceGroupCollection currentCollection;

        SpriteFont gameFontPointer;

        /// <summary>
        /// Starts as HAIR and is set to HAT once the first buttons exist. NewSubpiecePicked
        /// compares against it to suppress repeat events.
        /// </summary>
        SubPieceType currentSubPiecePicked = SubPieceType.HAIR;
        /// <summary>
        /// Saved on each update and used when buttons are rebuilt. It stays zero until the first
        /// update.
        /// </summary>
        Vector2 locationOfParent;

        public Vector2 vLocation;

        /// <summary>
        /// The parameter shadows the field, so ChangeButtons positions from the zero field. The
        /// explicit RepositionButtons call with the parameter then places the stack.
        /// </summary>
        public SubPieceGroupPicker(SpriteFont GameFont, Vector2 locationOfParent)
        {
            gameFontPointer = GameFont;
            currentCollection = new SubPieceGroupCollection(RootPieceType.HEAD);
            ChangeButtons();

            RepositionButtons(locationOfParent);
            // Set directly, without firing an event, to match the first HEAD button.
            currentSubPiecePicked = SubPieceType.HAT;

            // Index 0 is the HAT button, because HEAD lists HAT first.
            SetButtonToSelected(0);

            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnNewEvent);
        }

        /// <summary>
        /// Only the list and the buttons change. The highlight state and currentSubPiecePicked keep
        /// their previous values.
        /// </summary>
        void ChangeCollection(RootPieceType mainTypePicked)
        {
            currentCollection.ChangeCollection(mainTypePicked);
            ChangeButtons();
        }

        /// <summary>
        /// Replaces the whole list, discarding the old buttons. Each new button starts dim grey
        /// with the shared frame and text colours and text scale 4, placed at the origin until
        /// repositioned.
        /// </summary>
        void ChangeButtons()
        {
            buttons = new List<SubPieceButton>();

            for (int i = 0; i < currentCollection.Count; i++)
            {
                buttons.Add(new SubPieceButton(GetButtonResultForThisPieceType(currentCollection.pieceTypes[i]), gameFontPointer, GetStringForThisPieceTypeForButtons(currentCollection.pieceTypes[i]), 4, CustomisationDrawRectData.subPieceButtonMiddleScale, Vector2.Zero, CustomisationScreenMasterManager.buttonBorderThickness, Color.DimGray.ToVector3(), CustomisationScreenMasterManager.frameColour, CustomisationScreenMasterManager.textColour));
            }

            RepositionButtons(locationOfParent);
        }

        /// <summary>
        /// The first centre sits 128 units above the parent (-50 × 2 - 28). Each later button goes
        /// below the previous one by its own frame's total height plus 10. For example, a total
        /// height of 60 puts the centres at y - 128 and y - 58.
        /// </summary>
        void RepositionButtons(Vector2 parentLocation)
        {
            if (buttons != null && buttons.Count > 0)
            {
                buttons[0].buttonFrame.middlePiece.vLocation = parentLocation + new Vector2(0, (-50 * 2) - 28       );

                for (int i = 1; i < buttons.Count; i++)
                {
                    buttons[i].buttonFrame.middlePiece.vLocation = buttons[i - 1].buttonFrame.middlePiece.vLocation + new Vector2(0, buttons[i].buttonFrame.TotalHeight + 10);
                }
            }
        }
        /// <summary>
        /// Resets every button to dim grey, then gives the button at index the main colour. An
        /// index of -1 leaves all buttons grey, and an index past the end throws.
        /// </summary>
        void SetButtonToSelected(int index)
        {
            if(buttons != null)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].buttonFrame.middlePiece.SetAllColours(Color.DimGray.R / 255f,Color.DimGray.G / 255f,Color.DimGray.B / 255f);
                }
                if(index != -1)
                {
                    buttons[index].buttonFrame.middlePiece.SetAllColours(CustomisationScreenMasterManager.mainColour.X, CustomisationScreenMasterManager.mainColour.Y, CustomisationScreenMasterManager.mainColour.Z);
                }
            }
        }

        /// <summary>
        /// Data must be a RootPieceType for this event; other events are ignored.
        /// </summary>
        void OnNewEvent(EventType eventType, Object data)
        {
            if (eventType == EventType.MAIN_PIECE_TAPPED)
            {
                //change the type of subpiece collection shown
                ChangeCollection((RootPieceType)data);
            }
        }

        /// <summary>
        /// A tap on the current type fires nothing, so listeners hear only about changes.
        /// </summary>
        void NewSubpiecePicked(SubPieceType pieceType)
        {
            if (pieceType != currentSubPiecePicked)
            {
                currentSubPiecePicked = pieceType;
                CustomisationScreenMasterManager.eventManager.FireNewEvent(EventType.SUB_PIECE_TAPPED, pieceType);
            }
        }

        public void UpdateSubPieceGroupPicker(float deltaTime, TouchInput touchInput, Vector2 parentLocation)
        {
            this.locationOfParent = parentLocation;
            bool mainPiecePressed = false;
            // Buttons are restacked from vLocation, not from the stored parent location, before
            // hit testing.
            if (buttons != null && buttons.Count > 0)
            {
                //changes its location just to check.  I feel like I need to force it to update before resetting it so it doesnt stop updating after pressing button
                RepositionButtons(vLocation);

                // A button that takes a tap overwrites it in the tap array, so one tap selects at
                // most one button. Index i maps back to a type because the buttons were built in
                // pieceTypes order.
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].OnUpdate(touchInput, deltaTime  , out mainPiecePressed, Vector2.Zero);
                    if (mainPiecePressed)
                    {
                        NewSubpiecePicked(currentCollection.pieceTypes[i]);
                        // The highlight is reapplied on every press, even when no event fired.
                        SetButtonToSelected(i);
                    }
                }
            }
        }

        public void DrawSubPieceGroupPicker(SpriteBatch pointspritebatch, Texture2D SpriteSheet,  Texture2D HUDCommon, SpriteFont GameFont,Vector2 offset)
        {
            if (buttons != null && buttons.Count > 0)
            {
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].OnDraw(pointspritebatch, SpriteSheet, HUDCommon, GameFont,offset);
                }
            }
        }

        /// <summary>
        /// Gives the result object stored on each button. A type outside the six cases yields null.
        /// </summary>
        static SubPieceResult GetButtonResultForThisPieceType(SubPieceType pieceType)
        {
            SubPieceResult toReturn = null;
            switch (pieceType)
            {
                case SubPieceType.FULL:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Full);
                    break;
                case SubPieceType.PANTS:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Pants);
                    break;
                case SubPieceType.SKIRT:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Skirt);
                    break;
                case SubPieceType.SHIRT:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Shirt);
                    break;
                case SubPieceType.HAT:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Hat);
                    break;
                case SubPieceType.HAIR:
                    toReturn = new SubPieceResult(SubPieceResult.CustomisationButtonResultType.Hair);
                    break;
                default:
                    break;
            }
            return toReturn;
        }
        /// <summary>
        /// Supplies the button labels. An unmatched type yields an empty string.
        /// </summary>
        static internal string GetStringForThisPieceTypeForButtons(SubPieceType pieceType)
        {
            string toReturn = "";
            switch (pieceType)
            {
                case SubPieceType.FULL:
                    toReturn = "FULL";
                    break;
                case SubPieceType.PANTS:
                    toReturn = "PANTS";
                    break;
                case SubPieceType.SKIRT:
                    toReturn = "SKIRT";
                    break;
                case SubPieceType.SHIRT:
                    toReturn = "SHIRT";
                    break;
                case SubPieceType.HAT:
                    toReturn = "HAT";
                    break;
                case SubPieceType.HAIR:
                    toReturn = "HAIR";
                    break;
                default:
                    break;
            }
            return toReturn;
        }

    }
}
