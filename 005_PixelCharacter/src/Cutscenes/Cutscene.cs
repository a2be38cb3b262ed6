/*
 * Pairs a stage of background and foreground pieces with a cue sheet of events and drives both
 * each frame. StartCutscene plays the first event. UpdateCutscene then updates the stage before
 * the cue sheet and returns the cue sheet's ended flag. Every draw overload layers stage
 * background, then events, then stage foreground, so events appear between the two stage layers. A
 * null stage or cue sheet is skipped in update and draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalvoVio.Input;
using System.Collections.Generic;

namespace PixelCharacter.Cutscenes
{
    public class Cutscene
    {
        private CutsceneStage stage;
        private CutsceneCueSheet cueSheet;

        private List<SpriteBatch> spriteBatches;
        private List<Texture2D> textures;
        private List<SpriteFont> spriteFonts;
        /// <summary>
        /// Last value reported by the cue sheet; stays false when there is no cue sheet.
        /// </summary>
        bool cutSceneEnded;

        public Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet)
        {
            stage = _cutsceneStage;
            cueSheet = _cueSheet;
        }

        public Cutscene(CutsceneStage _cutsceneStage, CutsceneCueSheet _cueSheet, List<SpriteBatch> spriteBatchesToUseInThisCutscene, List<Texture2D> texturesToUseInThisCutscene, List<SpriteFont> spriteFontsToUseInThisCutscene)
        {
            stage = _cutsceneStage;
            cueSheet = _cueSheet;
            spriteBatches = spriteBatchesToUseInThisCutscene;
            textures = texturesToUseInThisCutscene;
            spriteFonts = spriteFontsToUseInThisCutscene;
        }

        public void StartCutscene()
        {
            // Needs a non-null cue sheet. With an empty event list the call returns without
            // playing anything.
            cueSheet.StartCuesheetAtEvent(0);
        }

        public bool UpdateCutscene(float DeltaTime, TouchInput touchInput)
        {
            if (stage != null)
                stage.UpdateStage(DeltaTime, touchInput);
            if (cueSheet != null)
                cutSceneEnded = cueSheet.UpdateCueSheet(DeltaTime, touchInput);

            return cutSceneEnded;
        }

        /// <summary>
        /// HUDCommon reaches only the stage, and the character and HUD sheets reach only the
        /// events.
        /// </summary>
        public void DrawCutscene(SpriteBatch spriteBatch, Texture2D spriteSheet, Texture2D fullCharacterSheet, Texture2D characterPiecesSheet, Texture2D HUDSheet, Texture2D HUDCommon, SpriteFont gameFont, Vector2 offset)
        {
            if (stage != null)
                stage.DrawBackgroundStage(spriteBatch, spriteSheet,HUDCommon, gameFont, offset);
            if (cueSheet != null)
                cueSheet.DrawCueSheet(spriteBatch, spriteSheet, fullCharacterSheet, characterPiecesSheet, HUDSheet, gameFont, offset);
            if (stage != null)
                stage.DrawForegroundStage(spriteBatch, spriteSheet, HUDCommon, gameFont, offset);
        }

        public void DrawCutscene(List<SpriteBatch> spriteBatchList, List<Texture2D> textureList, List<SpriteFont> spriteFontList, Vector2 offset)
        {
            if (stage != null)
                stage.DrawBackgroundStage(spriteBatchList, textureList, spriteFontList, offset);
            if (cueSheet != null)
                cueSheet.DrawCueSheet(spriteBatchList, textureList, spriteFontList, offset);
            if (stage != null)
                stage.DrawForegroundStage(spriteBatchList, textureList, spriteFontList, offset);
        }

        /// <summary>
        /// Uses the lists stored by the five-argument constructor. After the two-argument
        /// constructor they are null and are passed on as null.
        /// </summary>
        public void DrawCutscene(Vector2 offset)
        {
            if (stage != null)
                stage.DrawBackgroundStage(spriteBatches, textures, spriteFonts, offset);
            if (cueSheet != null)
                cueSheet.DrawCueSheet(spriteBatches, textures, spriteFonts, offset);
            if (stage != null)
                stage.DrawForegroundStage(spriteBatches, textures, spriteFonts, offset);
        }
    }
}
