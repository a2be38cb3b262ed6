using System;
using System.Collections.Generic;
using GalvoVio;
using GalvoVio.Input;
using GalvoVio.Main;
using Microsoft.Xna.Framework;
using PixelCharacter;
using PixelCharacter.Cutscenes;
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
			Character guy = CharacterGenerator.GetFullRandomCharacter(new Random(3), People.Costumes, People.Skeleton, "root", 2, true);
			var walkIn = new SpawnCharacterEvent(guy, new Vector2(0, 300), new Vector2(50, 300), 100, new Random(1), false, true);
			var pan = new CameraEvent(new Vector3(0, 0, 1), new Vector3(200, -40, 1), 2, false, 0, 1f);
			var scene = new Cutscene(null, new CutsceneCueSheet(new List<BaseEvent> { walkIn, pan }));
			var touch = new TouchInput();
			touch.EmptyTouchInput();
			Flags.BlockOrientationChange = true;

			scene.StartCutscene();
			bool ended = false, panStartedBeforeWalkEnded = false;
			// The cap is 20 s at 60 frames per second; the loop stops as soon as the cutscene
			// reports its end.
			for (int frame = 0; frame < 60 * 20 && !ended; frame++)
			{
				Updates.UpdateEveryFrame(1 / 60f, null);
				ended = scene.UpdateCutscene(1 / 60f, touch);
				// Checked every frame: the cue sheet must not start the pan while the walk is
				// still running.
				panStartedBeforeWalkEnded |= pan.eventData.startEvent && !walkIn.eventData.eventFinished;
			}

			Assert.True(ended);
			Assert.False(panStartedBeforeWalkEnded);
			Assert.Equal(new Vector2(50, 300), guy.vLocation);
			// The camera should settle near (200, -40). A 1 unit margin allows for float error at
			// the end of the lerp.
			Assert.InRange(Galvovio.WorldOriginandScale.X, 199, 201);
			Assert.InRange(Galvovio.WorldOriginandScale.Y, -41, -39);
		}
	}
}
