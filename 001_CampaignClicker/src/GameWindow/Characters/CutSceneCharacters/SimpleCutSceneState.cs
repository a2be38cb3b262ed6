/*
 * Four states of a simple cut scene, valued 0 to 3 in declaration order.
 */
namespace CampaignClicker.GameWindow.Characters.CutSceneCharacters
{
    enum SimpleCutSceneState
    {
        WalkingToSpeak,
        Speaking,
        WalkingOff,
        Done,
    }
}
