/*
 * Client-side leaderboard state and requests. ScoreHolder and its wrappers carry a faction's
 * score, and ServerRequestManager starts score fetches and point submissions through
 * request-handler objects. Static waiting flags keep it to one request in flight. Results return
 * through delegate callbacks that clear the flags and, for fetches, copy the scores and error type
 * into the player's live stats. Requests start only while the comms session is connected.
 */
using GalvoVio.FileInOut;
using GalvoVio;


namespace CampaignClicker.Server
{
    class ScoreHolder
    {
        public MainCandidateSelect.Faction faction;
        public int score;
        public int ScoreID;
    };

    class ScoreSubmitRequest
    {
        public ScoreHolder scroetosubmit;
        public string CSC_UID;
    };

    class ScoreSubmitResponse
    {
        public ServerRequestErrorType errortype;
    };

    class ServerRequestManager
    {

        public ScoreHolder[] scoreholder;
        /// <summary>
        /// Static, so every manager instance shares them; the constructor resets both.
        /// </summary>
        internal static bool IsWaitingToGetScores;
        internal static bool IsWaitingToCommitPoint;
        public delegate void DEL_ServerRespondedToScoreRequest(ServerScoreResponse servergetscoreresponse);
        public delegate void DEL_ServerRespondedToSubmitPointsToLeaderboard(ScoreSubmitResponse _ScoreSubmitResponse);

        public ServerRequestManager()
        {
            IsWaitingToGetScores = false;
            IsWaitingToCommitPoint = false;
        }

        public bool IsBusy()
        {
            // True while either request is pending.
            if (IsWaitingToCommitPoint || IsWaitingToGetScores)
            {
                return true;
            }
            return false;
        }

        public void GetGlobalScores()
        {
            // Does nothing when disconnected or already waiting. Otherwise it clears
            // JustGotGlobalScores and marks waiting before sending, so a true value set by the
            // callback signals fresh data.
            if (AdminCommManager.SpringCommManager.IsSessionConnected)
            {
                if ((!IsWaitingToGetScores))
                {
                    if ((!IsWaitingToCommitPoint))
                    {
                        PlayerDir.LiveStats.JustGotGlobalScores = false;
                        IsWaitingToGetScores = true;

                        // The handler's constructor sends immediately; the object is not kept, and
                        // its callback delivers the result.
                        new DoGetScore(new GetScore(), ServerRespondedToScoreRequest);
                    }
                }
            }
        }

        void RequestScoreStatus(DEL_ServerRespondedToScoreRequest deli)
        {
        }

        void ServerRespondedToScoreRequest(ServerScoreResponse servergetscoreresponse)
        {
            // Cleared first so a failed fetch can be retried.
            IsWaitingToGetScores = false;
            if (servergetscoreresponse.serverresponsetype == ServerRequestErrorType.NoError_EverythingIsGreat)
            {
                // On success the scores replace Globalscores, the error resets, and WantToGetPoll
                // is cleared.
                PlayerDir.LiveStats.WantToGetPoll = false;
                PlayerDir.LiveStats.Globalscores = servergetscoreresponse.scores;                
                PlayerDir.LiveStats.JustGotGlobalScores = true;
                PlayerDir.LiveStats.LeaderBoardError = ServerRequestErrorType.NoError_EverythingIsGreat;
            }
            else
            {
                // On failure only the error type is recorded, and earlier Globalscores remain.
                PlayerDir.LiveStats.LeaderBoardError = servergetscoreresponse.serverresponsetype;
                switch (servergetscoreresponse.serverresponsetype)
                {
                    case ServerRequestErrorType.NoInternet:
                        {
                            break;
                        }
                    case ServerRequestErrorType.ServerTimeOut:
                        {
                            break;
                        }

                    case ServerRequestErrorType.LocalGamesideTimeOut:
                        {
                            break;
                        }
                    case ServerRequestErrorType.Unnasigned_None:
                        {
                            break;
                        }
                    case ServerRequestErrorType.Lerderboard_PlayerCheated:
                        {
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        public bool SubmitPointsToLeaderboard(int PointCount,MainCandidateSelect.Faction faction,int _ScoreID,string _CAC_UID)
        {
            if (!AdminCommManager.SpringCommManager.IsSessionConnected)
            {
                return false;
            }

            if (IsWaitingToGetScores || IsWaitingToGetScores)
            {
                return false;
            }
            
            // Submission sets the fetch-waiting flag, so GetGlobalScores and IsBusy both wait
            // until ServerRespondedToSubmitPointsToLeaderboard clears it.
            IsWaitingToGetScores = true;

            // Caps each submission at one point; zero or negative counts pass through unchanged.
            // For example, 5 becomes 1.
            if (PointCount > 1)
            {
                PointCount = 1;
            }

            ScoreSubmitRequest request = new ScoreSubmitRequest();

            request.scroetosubmit = new ScoreHolder();

            request.scroetosubmit.faction = faction;
            request.scroetosubmit.score = PointCount;
            request.scroetosubmit.ScoreID = _ScoreID;
            request.CSC_UID = _CAC_UID;



            // The faction is sent as its integer value, together with the account ID.
            new DoSendScore(new SendScore
            {
                ScoreID = request.scroetosubmit.ScoreID, score = request.scroetosubmit.score, faction = (int)request.scroetosubmit.faction, CSIC = _CAC_UID
            },
            ServerRespondedToSubmitPointsToLeaderboard);

            // True means a request was started, not that it succeeded; the outcome comes through
            // the callback.
            return true;
        }

        void TryToSubmitAScore(ScoreSubmitRequest request, DEL_ServerRespondedToSubmitPointsToLeaderboard _outDelegate)
        {
            ScoreSubmitResponse _ScoreSubmitResponse = new ScoreSubmitResponse();

            if (Game1.Rnd.Next(0, 2) == 0)
            {
                _ScoreSubmitResponse.errortype = ServerRequestErrorType.ServerTimeOut;
            }
            else
            {
                _ScoreSubmitResponse.errortype = ServerRequestErrorType.NoError_EverythingIsGreat;
            }

            _outDelegate.Invoke(_ScoreSubmitResponse);
        }

        public void ServerRespondedToSubmitPointsToLeaderboard(ScoreSubmitResponse scoreresponse)
        {
            // Clears the flag for any outcome; the response's error type is not read here.
            IsWaitingToGetScores = false;
        }

        public void UpdateServerRequestManager()
        {

        }
    }

    class ServerScoreResponse
    {
        public ScoreHolder[] scores;
        public ServerRequestErrorType serverresponsetype;
    };
}
