/*
 * Exercises PixelCharacter cutscenes against the engine's static camera. A cue sheet runs a
 * walk-in and then a camera pan in order, a speech bubble's resize stays with that one bubble, and
 * a stage drawn in world space moves with the camera while one drawn on screen does not. Each test
 * first loads the People data through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Main;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.Cutscenes;
using PixelCharacter.Speech;
using Xunit;

namespace Tests.PixelCharacterTests
{
	[Collection("Engine")]
	public class CutsceneTests
	{
		public CutsceneTests() { People.Load(); }

		[Fact]
		public void ACueSheetPlaysItsEventsInOrderAndEnds()
		{
			// Fixed seeds keep the generated character and its walk the same on every run.
			Character guy = CharacterGenerator.GetFullRandomCharacter(new Random(3), People.Costumes, People.Skeleton, "root", 2, true);
			var walkIn = new SpawnCharacterEvent(guy, new Vector2(0, 300), new Vector2(50, 300), 100, new Random(1), false, true);
			var pan = new CameraEvent(new Vector3(0, 0, 1), new Vector3(200, -40, 1), 2, false, 0, 1f);
			var scene = new Cutscene(null, new CutsceneCueSheet(new List<BaseEvent> { walkIn, pan }));
			var touch = new TouchInput();
			touch.EmptyTouchInput();
			Flags.BlockOrientationChange = true;

			scene.StartCutscene();
			bool ended = false, panStartedBeforeWalkEnded = false;
			// Up to twenty seconds are stepped at sixty frames a second, with the engine's
			// per-frame update running before the cutscene's in each frame.
			for (int frame = 0; frame < 60 * 20 && !ended; frame++)
			{
				Updates.UpdateEveryFrame(1 / 60f, null);
				ended = scene.UpdateCutscene(1 / 60f, touch);
				// Records whether the pan ever started while the walk-in was still running, which
				// the cue order must prevent.
				panStartedBeforeWalkEnded |= pan.eventData.startEvent && !walkIn.eventData.eventFinished;
			}

			Assert.True(ended);
			Assert.False(panStartedBeforeWalkEnded);
			Assert.Equal(new Vector2(50, 300), guy.vLocation);
			// The camera ends within one unit of the pan's target of 200 and -40.
			Assert.InRange(Galvovio.WorldOriginandScale.X, 199, 201);
			Assert.InRange(Galvovio.WorldOriginandScale.Y, -41, -39);
		}

		[Fact]
		public void ResizingOneSpeechBubbleLeavesTheDefaultForTheNext()
		{
			var first = new TextBoxWithAnchor(People.Font(), Vector2.Zero, "VOTE", true);
			first.SetSpeechBubbleDefaultParams(SpeechDirection.LEFT, true, 2);
			// Only the first bubble is resized; the second, made afterwards with the same
			// defaults, must keep the unresized frame.
			first.ResizeTextbox(5, 2, SpeechDirection.LEFT);
			var next = new TextBoxWithAnchor(People.Font(), Vector2.Zero, "VOTE", true);
			next.SetSpeechBubbleDefaultParams(SpeechDirection.LEFT, true, 2);

			// The frame's corner rectangle is private, so it is read by reflection.
			FieldInfo bottomRight = typeof(GalvoVio.Text.TextFrame).GetField("BottomRightCorner", BindingFlags.NonPublic | BindingFlags.Instance);
			Assert.Equal(new Rectangle(-5, 0, 9, 4), bottomRight.GetValue(first.textbox.paragraph.textframe));
			Assert.Equal(new Rectangle(0, 0, 4, 4), bottomRight.GetValue(next.textbox.paragraph.textframe));
		}

		[Fact]
		public void AStageDrawnInTheWorldFollowsTheCameraInEitherDraw()
		{
			using var game = new Game();
			((IGraphicsDeviceManager)new GraphicsDeviceManager(game)).CreateDevice();
			GraphicsDevice gd = game.GraphicsDevice;
			var white = new Texture2D(gd, 4, 4);
			white.SetData(Enumerable.Repeat(Color.White, 16).ToArray());
			var piece = new StagePiece { vLocation = new Vector2(100, 100), DrawRect = new Rectangle(0, 0, 4, 4) };
			// The camera is moved 60 units so that a world-space draw lands somewhere other than a
			// screen-space one.
			Galvovio.WorldOriginandScale = new Vector3(-60, 0, 1);

			// Draws into a 256 x 256 target cleared to black and returns its pixels, so that two
			// draws can be compared pixel for pixel.
			Color[] Drawn(Action<SpriteBatch> draw)
			{
				using var target = new RenderTarget2D(gd, 256, 256);
				gd.SetRenderTarget(target);
				gd.Clear(Color.Black);
				var batch = new SpriteBatch(gd);
				batch.Begin();
				draw(batch);
				batch.End();
				gd.SetRenderTarget(null);
				var pixels = new Color[256 * 256];
				target.GetData(pixels);
				return pixels;
			}
			var worldStage = new CutsceneStage(new List<StagePiece> { piece }, true);
			Color[] inWorld = Drawn(b => worldStage.DrawStage(b, white, white, null, Vector2.Zero));
			Color[] onScreen = Drawn(b => new CutsceneStage(new List<StagePiece> { piece }, false).DrawStage(b, white, white, null, Vector2.Zero));
			Color[] byCutscene = Drawn(b => new Cutscene(worldStage, null).DrawCutscene(b, white, white, white, white, white, null, Vector2.Zero));

			// The world stage and the screen stage must draw differently, and a Cutscene holding
			// the world stage must draw it exactly as the stage draws itself.
			Assert.NotEqual(onScreen, inWorld);
			Assert.Equal(inWorld, byCutscene);
		}
	}
}
