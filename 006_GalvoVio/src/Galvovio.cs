using GalvoVio.Lerp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalvoVio
{
	public class Galvovio
	{

		//This should be constant
		public static Vector2 ReferenceScreenRes = new Vector2(1024f, 768f);
		public static readonly float TargetGreaterAspectRatio = 1024f / 768f;
		public static readonly float TargetLesserAspectRatio = 768f / 1024f;

		public static float GreaterAspectRatio{ get; internal set; }
		public static float LesserAspectRatio { get; internal set; }

		public static Vector2 ScreenRatioUpwardsMultiplier;
		public static Vector2 ScreenRationReductionMultiplier;


		public static Vector2 SPLITSCREEN_UpperScreenRatioUpwardsMultiplier;
		public static Vector2 SPLITSCREEN_UpperScreenRationReductionMultiplier;


		public static Vector2 SPLITSCREEN_LowerScreenRatioUpwardsMultiplier;
		public static Vector2 SPLITSCREEN_LowerScreenRationReductionMultiplier;



		public static Vector2 X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait;


		public static float BaseUpwardsDifferentialBetweenRotations;
		public static float BaseDownwardsDifferentialBetweenRotations;

		public static float DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant;

		public static float DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;



		public static Vector2 Portrait_ScreenRatioUpwardsMultiplier;
		public static Vector2 Portrait_ScreenRationReductionMultiplier;

		public static Vector3 WorldOriginandScale;
		//The location of the world's origin from the screen's offset.

		public static Vector3 TargetWorldOriginandScale;
		public static Vector2 WorldOriginMovementThisFrame;

		internal static LerpHandler_Vector3 CameraLerper;

		public static Vector2 ZoomOrigin;
		public static Vector2 ZoomOriginDrawOffset;


		public static Vector2 CamLeftRightInWorldSpace;
		public static Vector2 CamTopBottomInWorldSpace;

		public static int CurrentViewPort;


		public static int NumberOfUpdates;

	}
}
