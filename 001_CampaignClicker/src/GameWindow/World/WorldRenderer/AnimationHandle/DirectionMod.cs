/*
 * Three direction choices, with Random placed between Left and Right.
 */
using System;

namespace CampaignClicker.GameWindow.World.WorldRenderer.AnimationHandle
{
    enum DirectionMod
    {
        Left,
        Random,
        Right
    }
}
