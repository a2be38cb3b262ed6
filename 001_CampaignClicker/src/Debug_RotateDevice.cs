using Microsoft.Xna.Framework;

namespace CampaignClicker
{
    // Debug key: turns the window between landscape (1024x768) and portrait (768x1024), at half size for the low-res check.
    class Debug_RotateDevice
    {
        internal static void DoDebugRotate(GraphicsDeviceManager graphics, bool UseLowResScreen)
        {
            // Landscape turns portrait, and portrait or square turns landscape. At low res that is
            // 384x512 or 512x384.
            bool ToPortrait = graphics.PreferredBackBufferWidth > graphics.PreferredBackBufferHeight;
            int Div = UseLowResScreen ? 2 : 1;
            graphics.PreferredBackBufferWidth = (ToPortrait ? 768 : 1024) / Div;
            graphics.PreferredBackBufferHeight = (ToPortrait ? 1024 : 768) / Div;
            graphics.ApplyChanges();
        }
    }
}
