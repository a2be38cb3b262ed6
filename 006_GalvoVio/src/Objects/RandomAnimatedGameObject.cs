/*
 * Extends AnimatedGameObject with three float timing fields and adds no behaviour of its own.
 */
namespace GalvoVio.Objects
{
    public class RandomAnimatedGameObject : AnimatedGameObject
    {
        float Timer;
        float MinOtherFrameTimer;
        float MaxOtherFramTimer;
    }
}
