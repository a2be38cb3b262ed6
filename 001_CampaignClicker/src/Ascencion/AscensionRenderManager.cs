namespace CampaignClicker.Ascencion
{
    // Named by PreUpdateGameUIManager's field only; the ascension is drawn by the WhiteHouse scene.
    class AscensionRenderManager
    {
    }
}
