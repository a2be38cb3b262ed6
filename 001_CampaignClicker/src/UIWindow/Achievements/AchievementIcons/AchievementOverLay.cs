/*
 * Two enums for the achievement view: a filter of All, Complete or Incomplete, and an overlay of
 * Locked, Good, Evil or None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace CampaignClicker.UIWindow.Achievements.AchievementIcons
{
    enum ViewTypeForAchievements
    {
        All,
        Complete,
        Incomplete
    }

    enum AchievementOverLay
    {
        Locked,
        Good,
        Evil,
        None
    }
}
