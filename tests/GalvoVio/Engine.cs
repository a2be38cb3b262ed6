using System;
using System.IO;
using GalvoVio;
using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tests.GalvoVioTests
{
	// the engine keeps its screen and camera in statics: its tests run one at a time
	[CollectionDefinition("Engine", DisableParallelization = true)]
	public class EngineCollection { }

	public static class Engine
	{
		// what Initialization.InitializeGalvoVio sets, for a 1024 x 768 window, without a GraphicsDevice
		public static void SetUp()
		{
			Environment.SetEnvironmentVariable("CAMPAIGNCLICKER_DATA", Path.Combine(Path.GetTempPath(), "cc-tests-" + Environment.ProcessId));
			Game1.ScreenResolution = new Vector2(1024, 768);
			Galvovio.ZoomOrigin = 0.5f * Galvovio.ReferenceScreenRes;
			Galvovio.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait = new Vector2(4f / 3f, 3f / 4f);
			Galvovio.WorldOriginandScale = Galvovio.TargetWorldOriginandScale = new Vector3(0, 0, 1);
			Galvovio.CameraLerper = new LerpHandler_Vector3();
			Galvovio.CameraLerper.SetLerp(true, Galvovio.WorldOriginandScale, Galvovio.WorldOriginandScale, 3f, false);
			RenderMath.SetUpScreenRatio();
			GalvoVio.Objects.FlashingAlpha.InitializeFlashing();
		}

		// writes a CSV where CSVFileReader.Read looks (Content/CSV beside the program)
		public static void WriteCsv(string name, params string[] lines)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Content", "CSV");
			Directory.CreateDirectory(dir);
			File.WriteAllLines(Path.Combine(dir, name), lines);
		}
	}
}
