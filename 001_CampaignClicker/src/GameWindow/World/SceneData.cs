/*
 * Static scene constants: the floor height for each screen orientation, and the pixel scale used
 * when sizing cameo characters.
 */
using GalvoVio.Rendering;

namespace CampaignClicker.GameWindow.World
{
    class SceneData
    {
        internal static float FloorHeight_Landscape = 96f; //Physical Floor Height - minus offset;
        internal static float FloorHeight_Portait = 117f;
        internal static float PixelScale = 3f;
    }
}
