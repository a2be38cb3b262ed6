/*
 * Three screenshot states; None is first, so it is the default.
 */
namespace BrasaVel.ScreenGrab
{
	internal enum ScreenShotState
	{
		None,
		TakingShot,
		ShotTaken
	}
}
