using System;
using System.Collections.Generic;
using GalvoVio.Input;
using GalvoVio.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.CustomisationScreen;
using Xunit;

namespace Tests.PixelCharacterTests
{
	[Collection("Engine")]
	public class OutfitEditorTests
	{
		readonly TouchInput touch = new TouchInput();
		CustomisationScreenMasterManager editor;
		SpriteBatch batch;

		void Frames(int count, Vector2? tap = null)
		{
			for (int i = 0; i < count; i++)
			{
				touch.EmptyTouchInput();
				// The tap is set only on the first frame, so each call to Frames makes at most one
				// tap.
				if (tap != null && i == 0) touch.MultiTouchTapArray[0] = tap.Value;
				editor.UpdateCharacterCreationMasterManager(1 / 60f, touch);
				// drawing lays the buttons' frames out, as every game frame does
				batch.Begin();
				editor.DrawCharacterCreationMasterManager(batch);
				batch.End();
			}
		}

		// needs a GraphicsDevice: run under xvfb-run
		[Fact]
		public void PickingAHatThenDoneConfirmsTheNewOutfit()
		{
			// The Game must run one frame before its GraphicsDevice exists for SpriteBatch and
			// Texture2D.
			using var game = new Game();
			new GraphicsDeviceManager(game) { PreferredBackBufferWidth = 1024, PreferredBackBufferHeight = 768 };
			game.RunOneFrame();
			batch = new SpriteBatch(game.GraphicsDevice);
			// A 1 x 1 texture is enough, because only layout and taps are under test.
			var sheet = new Texture2D(game.GraphicsDevice, 1, 1);
			People.Load();
			var r = new Rectangle(0, 0, 4, 4);
			CustomisationDrawRectData.customisationScreenFrameDefault = CustomisationDrawRectData.customisationScreenButtonDefault = new NinePieceFrameParams(r, r, r, r, r, r, r, r, r);
			CustomisationDrawRectData.confirmCancelButtonsMiddleScale = new Vector2(20, 8);
			CustomisationScreenMasterManager.SetColourDefaults(Vector3.One, Vector3.Zero, Vector3.Zero);
			CharacterProfile start = CharacterGenerator.GetFullRandomCharacterProfile(new Random(3), People.Costumes, People.Skeleton, "root");
			CharacterProfile confirmed = null;
			CustomisationScreenMasterManager.SetOnOutfitConfirmCallback(p => confirmed = p);
			new CustomisationScreenMasterManager(People.Font(sheet), start, People.Costumes, People.Skeleton, new Random(1)); // no hat unlocked yet: an empty row
			People.Costumes.GetPiecesFor("hat").ForEach(p => p.isUnlocked = true);
			editor = new CustomisationScreenMasterManager(People.Font(sheet), start, People.Costumes, People.Skeleton, new Random(1));
			// Taps below are offsets from this centre: DONE at (+100, +70) and the second hat at
			// (+58, +230).
			editor.vLocation = new Vector2(512, 452);
			editor.SetTextures(sheet, sheet, sheet, sheet, People.Font(sheet));
			var raised = new List<EventType>();
			CustomisationScreenMasterManager.eventManager.RegisterSubscriber((type, data) => raised.Add(type));

			// DONE stays off screen until the outfit changes
			Frames(180);
			// Tapping where DONE will appear raises nothing while it is still off screen.
			Frames(1, new Vector2(612, 522));
			Assert.Empty(raised);

			// the hats sit in a row, centred under the editor: tap the second one (the top hat)
			Frames(1, new Vector2(570, 682));
			Assert.Equal(new[] { EventType.OUTFIT_CHANGED }, raised);

			// the DONE button slides in, then a tap on it confirms
			Frames(180);
			Frames(1, new Vector2(612, 522));
			// Three events in total: OUTFIT_CHANGED from before, then CONFIRM_OUTFIT_TAPPED and
			// EDITING_COMPLETE.
			Assert.Equal(3, raised.Count);
			Assert.Contains(EventType.CONFIRM_OUTFIT_TAPPED, raised);
			Assert.Contains(EventType.EDITING_COMPLETE, raised);
			// Hat index 1 is tophat, the second hat row in costume.csv.
			Assert.Equal(1, confirmed.currentOutfit["hat"]);
			Assert.NotEqual(start.currentOutfit["hat"], confirmed.currentOutfit["hat"]);
		}
	}
}
