/*
 * Empty class with only a parameterless constructor and no members.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelCharacter.Cutscenes
{
    class CutSceneData
    {
        public CutSceneData()
        { }
    }
}
