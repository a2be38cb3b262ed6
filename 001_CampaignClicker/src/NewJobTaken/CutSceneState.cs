/*
 * Six cut-scene steps valued 0 to 5, then None as 6.
 */
namespace CampaignClicker.NewJobTaken
{
    enum CutSceneState
    {
        GuySpeakingSetUp,
        WaitingForCameraAndGuyWillSpeak,
        
        GuySpeaking,
        GuyJumpingAway,
        WaitingForShitToFinishAnimatig,
        NewGuyJumpingIn,
        None
    }
}
