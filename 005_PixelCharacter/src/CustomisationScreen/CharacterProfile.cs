using System.Linq;
using Microsoft.Xna.Framework;
using PixelCharacter.Costumes;
using PixelCharacter.Component;
using GalvoVio;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Events on the customisation screen, from taps on pieces and buttons through to the end of
    /// editing.
    /// </summary>
    public enum EventType
    {
        //Tapping the pieces that can be customised - just bodyparts i.e. HAT, FACE, EYES, SKIN
        MAIN_PIECE_TAPPED,

        //Tapping those specific pieces - no resulting change/event just button tapped
        SUB_PIECE_TAPPED,


        //Pieces that pop up when a body parent is selected to customise
        //the costumes data for those are pulled from the entire costume data
        //constructed and loaded when the instance of the game starts
        //player's unlocked costume choices are stored in profile/card
        SELECTABLE_PIECE_TAPPED,

        //Outfit has been changed through tapping one of the changeable pieces
        //i.e. pieces of mainly of headparent, bodyparent, feetparent
        OUTFIT_CHANGED,

        RESTORE_OUTFIT_TAPPED,
        CONFIRM_OUTFIT_TAPPED,

        /// <summary>
        /// Marks the end of editing rather than a single tap.
        /// </summary>
        EDITING_COMPLETE,

        BACK_TAPPED,
    }

    /// <summary>
    /// The root part a customisable piece belongs to; NONE means none of the three.
    /// </summary>
    public enum RootPieceType
    {
        HEAD,
        BODY,
        FEET,
        NONE
    }
}
