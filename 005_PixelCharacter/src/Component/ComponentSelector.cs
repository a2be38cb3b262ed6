/*
 * Maps a one-character code to a new component: only SkinColourComponent.identifier yields one,
 * and any other character returns null.
 */
namespace PixelCharacter.Component
{
    public static class ComponentSelector
    {
        public static IComponent GetComponent(char selector)
        {
            IComponent retVal = null;

            if (selector == SkinColourComponent.identifier)
            {
                retVal = new SkinColourComponent();
            }
            else
            {
                retVal = null;
            }

            return retVal;
        }
    }
}
