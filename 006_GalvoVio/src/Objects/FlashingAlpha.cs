/*
 * Keeps three shared GameObjects whose alpha cycles at slow, medium and fast rates, for other code
 * to read.
 */
namespace GalvoVio.Objects
{
    public class FlashingAlpha
    {
        // a static class for constant flashing colour.

        public static GameObject Slow;
        public static GameObject Medium;
        public static GameObject Fast;
        public static void InitializeFlashing()
        {
            Slow = new GameObject();
            Medium = new GameObject();
            Fast = new GameObject();

        }
        /// <summary>
        /// Needs InitializeFlashing first. AlphaCycle is set each frame before UpdateColours
        /// applies DeltaTime.
        /// </summary>
        public static void updateFlashingApha(float DeltaTime)
        {

            Slow.AlphaCycle(1.5f, 1, 0);
            Medium.AlphaCycle(.5f, 1, 0);
            Fast.AlphaCycle(.1f, 1, 0);

            Slow.UpdateColours(DeltaTime);
            Medium.UpdateColours(DeltaTime);
            Fast.UpdateColours(DeltaTime);


        }
    }
}
