/*
 * Provides a static check over the building button list, taken by reference, for a given player.
 */
using System.Collections.Generic;
using GalvoVio;
using CampaignClicker.GameWindow.UI.Buttons;
using CampaignClicker.GameWindow.UI;
using GalvoVio.Rendering;
using CampaignClicker.UIWindow.Buildings.BrainSphere;
using CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker.UIWindow.Buildings.BuildingButtons
{
    class BuildingButtonManager
    {
        internal static void CheckBuildingButtonArray(ref List<BuildingButton> buildingbuttons, Player player)
        {
        }
    }
}
