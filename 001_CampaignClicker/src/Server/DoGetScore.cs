/*
 * Request handler for the global score fetch: constructing it sends an empty GetScore packet. The
 * base class routes the reply to OnSucced or OnFailed, and each builds a ServerScoreResponse for
 * the ServerRequestManager callback. Every failure path reports NoInternet.
 */
using System;

using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Errors;

namespace CampaignClicker.Server
{
    class GetScore : DataPacket
    { }

    class GetScoreResponse : DataPacket
    {
       public ScoreHolder[] SHolder;
    }

    class DoGetScore : ServerRequestHandler<GetScoreResponse>
    {
        private ServerRequestManager.DEL_ServerRespondedToScoreRequest DelegateCallback;

        public DoGetScore(GetScore DataPacket,
            ServerRequestManager.DEL_ServerRespondedToScoreRequest inDelegate)
        {
            this.DelegateCallback = inDelegate;
            // Sent only after the callback is stored, since a send refusal calls OnFailed straight
            // away.
            this.DoRequest(DataPacket);
        }

        public override void OnSucced()
        {
            // Only the success path carries scores; failure responses leave scores null.
            DelegateCallback(new ServerScoreResponse(){ scores = DataResponse.SHolder, serverresponsetype = ServerRequestErrorType.NoError_EverythingIsGreat});       

            Console.WriteLine(this.DataResponse);
        }

        public override void OnFailed(ErrorDataPacket edp)
        {
            // The base handler passes null when the reply was neither the expected type nor an
            // error packet.
            if(edp == null)
            {
                DelegateCallback(new ServerScoreResponse(){ serverresponsetype = ServerRequestErrorType.NoInternet});            
                return; 
            }
            // Matches the header text of AdminCommManager's not-connected packet.
            if (edp.MsgHeadStacks[0] == "NOT CONNECTED TO SERVER")
            {
                DelegateCallback(new ServerScoreResponse(){ serverresponsetype = ServerRequestErrorType.NoInternet});        
                return;    
            }
            base.OnFailed(edp);
            DelegateCallback(new ServerScoreResponse(){ serverresponsetype = ServerRequestErrorType.NoInternet});
        }
    }

    class ScoreHolderDStruct
    {
        public int faction;
        public int score;
        public int ScoreID;
    }
}
