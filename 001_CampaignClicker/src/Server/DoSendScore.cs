/*
 * Request handler for submitting a score. The SendScore packet carries faction, score, score ID
 * and account ID, the handler sends it on construction, and it reports the outcome to
 * ServerRequestManager's callback as a ScoreSubmitResponse. Failures are mapped by the first error
 * header: connection problems and unrecognised errors become NoInternet, and the two
 * score-rejection messages become the cheated error type.
 */
using System;

using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Errors;

namespace CampaignClicker.Server
{
    public class SendScore : DataPacket
    {        
        public int faction;
        public int score;
        public int ScoreID;
        /// <summary>
        /// Filled from the player's account ID by SubmitPointsToLeaderboard.
        /// </summary>
        public string CSIC;
    }

    public class SendScoreResponse : DataPacket
    {
        public bool Succeded;
    }

    class DoSendScore : ServerRequestHandler<SendScoreResponse>
    {
        private ServerRequestManager.DEL_ServerRespondedToSubmitPointsToLeaderboard DelegateCallback;

        public DoSendScore(SendScore DataPacket, ServerRequestManager.DEL_ServerRespondedToSubmitPointsToLeaderboard inDelegate)
        {
            this.DelegateCallback = inDelegate;
            // The callback is stored before sending, since a send refusal calls OnFailed
            // synchronously.
            this.DoRequest(DataPacket);
        }

        public override void OnSucced()
        {
            DelegateCallback(new ScoreSubmitResponse() {errortype = ServerRequestErrorType.NoError_EverythingIsGreat });
            Console.WriteLine(this.DataResponse);
        }

        public override void OnFailed(ErrorDataPacket edp)
        {
            // Every branch invokes the callback once, so the caller's waiting flag is always
            // cleared.
            if (edp == null)
            {
                DelegateCallback(new ScoreSubmitResponse() { errortype = ServerRequestErrorType.NoInternet });
                return;
            }
            else if (edp.MsgHeadStacks[0] == "NOT CONNECTED TO SERVER")
            {
                DelegateCallback(new ScoreSubmitResponse() { errortype = ServerRequestErrorType.NoInternet });
            }
            else if (edp.MsgHeadStacks[0] == "SCORE ID FAILED")
            {
                DelegateCallback(new ScoreSubmitResponse() { errortype = ServerRequestErrorType.Lerderboard_PlayerCheated });
            }
            else if (edp.MsgHeadStacks[0] == "SEND TO SCORE TO DB FAILED")
            {
                DelegateCallback(new ScoreSubmitResponse() { errortype = ServerRequestErrorType.Lerderboard_PlayerCheated });
            }
            else
            {
                // Unrecognised errors go to the base handler before being reported as NoInternet.
                base.OnFailed(edp);
                DelegateCallback(new ScoreSubmitResponse() { errortype = ServerRequestErrorType.NoInternet });
            }
        }
    }
}
