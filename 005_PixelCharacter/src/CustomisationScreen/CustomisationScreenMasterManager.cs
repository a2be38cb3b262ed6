/*
 * Runs the character customisation screen. The master manager first creates a static multicast
 * event manager, then an editor UI and a screen UI. Each frame it passes the same position, update
 * and draw calls to both UIs. Tapping a main or sub piece restarts the animated draw offset of the
 * matching editor panel. EDITING_COMPLETE hands the confirmed profile to a static callback.
 * Textures, colours, border thickness and frame parameters live in static fields, and frames read
 * them when they are built, so they must be set before the manager and its frames are constructed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio;
using GalvoVio.Animation;
using GalvoVio.Camera;
using GalvoVio.Input;
using GalvoVio.Objects;
using PixelCharacter.Costumes;

namespace PixelCharacter.CustomisationScreen
{
    /// <summary>
    /// Subscribers are chained onto one multicast delegate, so a fired event reaches each of them
    /// in registration order with the same type and payload.
    /// </summary>
    class CustomisationScreenEventManager
    {
        public delegate void OnCharacterCreationEvent(EventType eventType, object data);

        OnCharacterCreationEvent subscribers;

        /// <summary>
        /// Registering the same handler twice makes it run twice per event. Removing it takes off
        /// only its last occurrence.
        /// </summary>
        public void RegisterSubscriber(OnCharacterCreationEvent newSubscriber)
        {
            subscribers += newSubscriber;
        }

        public void RemoveSubscriber(OnCharacterCreationEvent subscriberToRemove)
        {
            subscribers -= subscriberToRemove;
        }

        public void FireNewEvent(EventType eventType, object data)
        {
            BroadcastEvent(eventType, data);
        }

        void BroadcastEvent(EventType eventType, object data)
        {
            // The null-conditional call makes firing with no subscribers, or after every
            // subscriber has been removed, do nothing.
            subscribers?.Invoke(eventType, data);
        }
    }

    public class CustomisationScreenMasterManager
    {
        private EditorUIManager editorUIManager;
        private ScreenUIManager screenUIManager;

        /// <summary>
        /// Every master manager constructor replaces this field, so anything that registers later
        /// joins the newest instance. The EditorUIManager constructor subscribes to it, so it has
        /// to exist before that constructor runs.
        /// </summary>
        internal static CustomisationScreenEventManager eventManager;

        public delegate void OnConfirmOutfitComplete(CharacterProfile confirmedProfile);

        public Vector2 vLocation;

        static Texture2D characterSheet;
        static Texture2D spriteSheet;
        static Texture2D HUDSheet;
        static Texture2D HUDCommon;

        static SpriteFont spriteFont;

        internal static Vector3 mainColour;
        internal static Vector3 frameColour;
        internal static Vector3 textColour;
        internal static float buttonBorderThickness;
        /// <summary>
        /// The callback is static, so setting it from anywhere changes what every master manager
        /// instance calls on EDITING_COMPLETE.
        /// </summary>
        static OnConfirmOutfitComplete _onOutfitConfirmedCallback;

        public CustomisationScreenMasterManager(SpriteFont spriteFont, CharacterProfile playerProfile, CostumeData cosData, SkeletonData skelData, Random rnd)
        {
            // This must come before the EditorUIManager constructor below, which registers on this
            // static field and would dereference null otherwise.
            eventManager = new CustomisationScreenEventManager();

            editorUIManager = new EditorUIManager(spriteFont,cosData,skelData);
            screenUIManager = new ScreenUIManager(spriteFont, playerProfile,cosData,skelData,rnd);

            // The editor registered inside its own constructor first, so on each fired event its
            // handler runs before this one.
            eventManager.RegisterSubscriber(new CustomisationScreenEventManager.OnCharacterCreationEvent(OnNewEvent));
        }

        /// <summary>
        /// These are static fields, so the latest call from any instance sets the textures and font
        /// that every instance's draw passes down to both UIs.
        /// </summary>
        public void SetTextures(Texture2D costumeSheet, Texture2D SpriteSheet, Texture2D hudSheet, Texture2D hudCommon, SpriteFont gameFont)
        {
            spriteSheet = SpriteSheet;
            characterSheet = costumeSheet;
            HUDSheet = hudSheet;
            HUDCommon = hudCommon;
            spriteFont = gameFont;
        }

        /// <summary>
        /// Frames copy these values into their pieces when NinePieceFrameGenerator builds them.
        /// Changing the colours later does not recolour frames that already exist.
        /// </summary>
        public static void SetColourDefaults(Vector3 MainColour, Vector3 FrameColour, Vector3 TextColour)
        {
            mainColour = MainColour;
            frameColour = FrameColour;
            textColour = TextColour;
        }

        public static void SetButtonDefaults(float borderThickness)
        {
            buttonBorderThickness = borderThickness;
        }

        public static void SetOnOutfitConfirmCallback(OnConfirmOutfitComplete onOutfitConfirmCallback)
        {
            _onOutfitConfirmedCallback = onOutfitConfirmCallback;
        }

        /// <summary>
        /// For EDITING_COMPLETE the payload is cast to CharacterProfile. A payload of another type
        /// throws InvalidCastException, and a null payload is forwarded as null. The callback is
        /// skipped if it was never set.
        /// </summary>
        void OnNewEvent(EventType eventType, object data)
        {
            switch (eventType)
            {
                case EventType.EDITING_COMPLETE:
                    {
                        CharacterProfile confirmedProfile = (CharacterProfile)data;
                        _onOutfitConfirmedCallback?.Invoke(confirmedProfile);
                        break;
                    }
                case EventType.BACK_TAPPED:
                    {

                        break;
                    }
            }
        }

        /// <summary>
        /// The shared position is copied into both UIs before they update, so they lay out from the
        /// same anchor each frame. The editor UI updates before the screen UI.
        /// </summary>
        public void UpdateCharacterCreationMasterManager(float deltaTime, TouchInput touchInput)
        {
            editorUIManager.vLocation = vLocation;
            screenUIManager.vLocation = vLocation;
            editorUIManager.UpdateEditorUIManager(deltaTime,touchInput);
            screenUIManager.UpdateScreenUIManager(deltaTime, touchInput);
        }

        /// <summary>
        /// The screen UI is drawn before the editor UI, so with a deferred sprite batch the editor
        /// panels appear on top of it.
        /// </summary>
        public void DrawCharacterCreationMasterManager(SpriteBatch pointspritebatch)
        {
            screenUIManager.DrawScreenUIManager(pointspritebatch, spriteSheet, characterSheet,HUDSheet,HUDCommon, spriteFont);
            editorUIManager.DrawEditorUIManager(pointspritebatch, spriteSheet, characterSheet, HUDSheet, HUDCommon, spriteFont);
        }
    }

    /// <summary>
    /// These layout defaults start as null or zero and must be assigned before any frame is
    /// generated. NinePieceFrameGenerator passes the frame parameters straight into the
    /// NinePieceFrame constructor.
    /// </summary>
    public class CustomisationDrawRectData
    {
        public static NinePieceFrameParams customisationScreenFrameDefault = null;
        public static NinePieceFrameParams customisationScreenButtonDefault = null;
        public static Vector2 mainAndSubPieceFrameMiddleScale = Vector2.Zero;
        public static Vector2 selectablePieceFrameMiddleScale = Vector2.Zero;
        public static Vector2 subPieceButtonMiddleScale = Vector2.Zero;
        public static Vector2 confirmCancelButtonsMiddleScale = Vector2.Zero;
        public static Rectangle leftArrow = new Rectangle();
        public static Rectangle rightArrow = new Rectangle();
    }

    internal class NinePieceFrameGenerator
    {
        internal static NinePieceFrame GetNinePieceFrameForCharacterCreationScreen()
        {
            // The frame is built from the shared default parameters. The middle piece's alpha is
            // then set, and the right and middle pieces take frameColour's X, Y and Z as red,
            // green and blue.
            NinePieceFrame frame = new NinePieceFrame(CustomisationDrawRectData.customisationScreenFrameDefault);
            frame.middlePiece.SetAlpha(false, 1, 1, 1);
            frame.rightPiece.SetAllColours(CustomisationScreenMasterManager.frameColour.X, CustomisationScreenMasterManager.frameColour.Y, CustomisationScreenMasterManager.frameColour.Z);
            frame.middlePiece.SetAllColours(CustomisationScreenMasterManager.frameColour.X, CustomisationScreenMasterManager.frameColour.Y, CustomisationScreenMasterManager.frameColour.Z);
            return frame;
        }

        internal static NinePieceFrame GetNinePieceFrameForSubPieceButton(float borderScale)
        {
            NinePieceFrame frame = new NinePieceFrame(CustomisationDrawRectData.customisationScreenButtonDefault);
            return frame;
        }
    }

    /// <summary>
    /// Holds three panels (root, sub and selectable pieces). Each has its own float lerper whose
    /// Value is added to that panel's draw position as an animated offset.
    /// </summary>
    internal class EditorUIManager
    {
        private RootPieceFrame rootPieceUI;
        private SubPieceGroupFrame subPieceUI;
        private SelectablePieceFrame selectablePieceUI;

        private LerpHandler_Float rootFrameLerper;
        private LerpHandler_Float subFrameLerper;
        private LerpHandler_Float selectablePieceUILerper;

        public Vector2 vLocation;

        public EditorUIManager(SpriteFont spriteFont, CostumeData cosData, SkeletonData skelData)
        {
            this.rootFrameLerper = new LerpHandler_Float();
            // All three lerpers start at 0, so every panel first draws exactly at its laid-out
            // position.
            this.rootFrameLerper.Value = this.rootFrameLerper.TargetValue = 0;
            this.rootFrameLerper.SetLerp(true, this.rootFrameLerper.Value, 0, 3, false);

            this.subFrameLerper = new LerpHandler_Float();
            this.subFrameLerper.Value = this.subFrameLerper.TargetValue = 0;
            this.subFrameLerper.SetLerp(true, this.subFrameLerper.Value, 0, 3, false);

            this.selectablePieceUILerper = new LerpHandler_Float();
            this.selectablePieceUILerper.Value = this.selectablePieceUILerper.TargetValue = 0;
            this.selectablePieceUILerper.SetLerp(true, this.selectablePieceUILerper.Value, 0, 3, false);

            rootPieceUI = new RootPieceFrame(spriteFont);
            subPieceUI = new SubPieceGroupFrame(spriteFont);
            selectablePieceUI = new SelectablePieceFrame(spriteFont,cosData,skelData);

            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(new CustomisationScreenEventManager.OnCharacterCreationEvent(OnNewEvent));
        }

        /// <summary>
        /// A main-piece tap jumps the sub panel's Value and TargetValue to 2000 and restarts the
        /// lerp with the constructor's arguments. A sub-piece tap does the same for the selectable
        /// panel. The root panel's lerper is never restarted here.
        /// </summary>
        void OnNewEvent(EventType eventType, object data)
        {
            switch (eventType)
            {
                case EventType.MAIN_PIECE_TAPPED:
                    {
                        this.subFrameLerper.Value = this.subFrameLerper.TargetValue = 2000;
                        this.subFrameLerper.SetLerp(true,this.subFrameLerper.Value,0,3,false);
                        break;
                    }
                case EventType.SUB_PIECE_TAPPED:
                    {
                        this.selectablePieceUILerper.Value = this.selectablePieceUILerper.TargetValue = 2000;
                        this.selectablePieceUILerper.SetLerp(true, this.selectablePieceUILerper.Value, 0, 3, false);
                        break;
                    }
            }
        }

        public void UpdateEditorUIManager(float deltaTime,TouchInput touchInput)
        {
            this.rootFrameLerper.UpdateLerpHandler(deltaTime);
            this.subFrameLerper.UpdateLerpHandler(deltaTime);
            this.selectablePieceUILerper.UpdateLerpHandler(deltaTime);

            // The root and sub panels are mirrored about vLocation. For example, with a reference
            // width of 1280 the root panel sits 510 to the right and the sub panel 510 to the
            // left, both 80 up.
            rootPieceUI.vLocation = vLocation+new Vector2(Galvovio.ReferenceScreenRes.X*0.5f-130, -80);
            subPieceUI.vLocation = vLocation+new Vector2(-(Galvovio.ReferenceScreenRes.X * 0.5f-130), -80);

            // The selectable panel is centred horizontally, 154 units above half the reference
            // height below vLocation.
            selectablePieceUI.vLocation = vLocation + new Vector2(0,Galvovio.ReferenceScreenRes.Y*0.5f-154);

            rootPieceUI.UpdateRootPieceFrame(deltaTime,touchInput);
            subPieceUI.UpdateSubPieceGroupFrame(deltaTime, touchInput);
            selectablePieceUI.UpdateSelectablePieceFrame(deltaTime, touchInput);
        }

        public void DrawEditorUIManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont)
        {
            // The root offset is added on X, the sub offset is negated on X, and the selectable
            // offset is added on Y. A sub lerper Value of 2000 therefore draws the sub panel 2000
            // to the left of its layout position.
            rootPieceUI.DrawRootPieceFrame(pointspritebatch,SpriteSheet,CostumeSheet,HUDSheet,HUDCommon,GameFont, new Vector2(this.rootFrameLerper.Value,0));
            subPieceUI.DrawSubPieceGroupFrame(pointspritebatch, SpriteSheet, CostumeSheet, HUDSheet, HUDCommon, GameFont, new Vector2(-this.subFrameLerper.Value, 0));
            selectablePieceUI.DrawSelectablePieceFrame(pointspritebatch,SpriteSheet,CostumeSheet,HUDSheet,HUDCommon,GameFont, new Vector2(0,this.selectablePieceUILerper.Value));
        }
    }

    internal class RootPieceFrame
    {
        NinePieceFrame frame;
        RootPiecePicker piecePicker;

        public Vector2 vLocation;

        public RootPieceFrame(SpriteFont spriteFont)
        {
            frame = NinePieceFrameGenerator.GetNinePieceFrameForCharacterCreationScreen();
            frame.middleScale = CustomisationDrawRectData.mainAndSubPieceFrameMiddleScale;

            // vLocation is still zero while the constructor runs, so the picker starts at (-44,
            // 0). From the first update on, both the frame and the picker are placed at vLocation
            // itself.
            frame.middlePiece.vLocation = vLocation;
            piecePicker = new RootPiecePicker(frame.middlePiece.vLocation+ new Vector2(-44,0));
        }

        public void UpdateRootPieceFrame(float deltaTime, TouchInput touchInput)
        {
            frame.middlePiece.vLocation = this.vLocation;
            piecePicker.vLocation = this.vLocation;

            // Positions are written before the frame and picker update, so both work from this
            // frame's location.
            frame.OnUpdate(deltaTime);
            piecePicker.UpdateRootPiecePicker(deltaTime,touchInput);
        }

        public void DrawRootPieceFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D CostumeSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont GameFont, Vector2 offset)
        {
            frame.OnDraw(pointspritebatch, HUDCommon,offset);
            piecePicker.DrawRootPiecePicker(pointspritebatch,SpriteSheet,CostumeSheet,HUDSheet,HUDCommon,GameFont,offset);
        }
    }
}
