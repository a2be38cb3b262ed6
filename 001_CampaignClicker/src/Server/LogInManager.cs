/*
 * Keeps the client connected and logged in. On construction it registers itself for socket events
 * and starts a background connect loop. A successful connect starts a session, and a connected
 * session starts a background login with the player's stored access token, while disconnects and
 * failures retry. A successful login with no stored token saves the server-issued token to the
 * player's sign-in data.
 */
using System.Threading;
using System.Threading.Tasks;
using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using Spring.Comms.Errors;

namespace CampaignClicker.Server
{
    class LogInManager : SpringTCPSocketInterface
    {
        /// <summary>
        /// Blocks a second connect task while one runs; cleared by the task on success and by
        /// Disconnected.
        /// </summary>
        private bool Connecting;
        private string ServerIP;
        private int ServerPort;
        private string GameID;

        private Player Player;
        public string GameAccessToken = "";

        public bool HasAccessToken;

        public LogInManager(Player inPlayer)
        {
            this.Player = inPlayer;

            // Host and port come from environment variables, with built-in defaults; a non-numeric
            // port makes int.Parse throw.
            this.ServerIP = System.Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_SERVER_HOST") ?? "live.scoreboard.example";
            this.ServerPort = int.Parse(System.Environment.GetEnvironmentVariable("CAMPAIGNCLICKER_SERVER_PORT") ?? "11000");

            // Registered before connecting so the first socket event reaches this object.
            AdminCommManager.SpringCommManager.AddClientSpringComTCPSocketInterface(this);
            TryConnect();
            
        }

        private void TryConnect()
        {
            if(Connecting)
            {
                return;
            }

            Connecting = true;

            // Runs off the calling thread because it sleeps and retries until StartConnection
            // returns true: two seconds before the first try, then one second before each attempt.
            Task TaskConnectToServer = new Task(() =>
                {                                 
                    AdminCommManager.SpringCommManager.Initialize();
                    Thread.Sleep(2000);
                    bool connectResult = false;
                    do
                    {
                        Thread.Sleep(1000);             
                        connectResult  = AdminCommManager.SpringCommManager.StartConnection(ServerIP, ServerPort);  
                    }while(connectResult == false) ;
                    Connecting = false;
                });
                
            TaskConnectToServer.Start();
        }

        private void TryGameLogin()
        {
            Task taskLogin = new Task(
            () =>
            {                    
                // Polls once a second until the session is connected before reading the token.
                do
                {
                    Thread.Sleep(1000);
                } while (AdminCommManager.SpringCommManager.IsSessionConnected == false);

                bool _HockeyConnected = false;
                GameAccessToken = Player.signindata.GetAccessToken(SocialType.CampaignClicker_UID, out _HockeyConnected);

                // A literal "null" token is treated as no token.
                if (GameAccessToken == "null")
                    GameAccessToken = "";
                
                GameID = Player.signindata.CAC_UID;                
                // The account ID sent is the game ID with a social-type prefix added by
                // PrependReturn.
                string CACAccountID = SocialTypes.PrependReturn(SocialType.CampaignClicker_UID, GameID);

                AdminCommManager.SpringCommManager.LoginWithGameAccount(GameAccessToken, CACAccountID, SocialType.CampaignClicker_UID);
            });

            taskLogin.Start();

        }

        void SpringTCPSocketInterface.Disconnected()
        {
            Connecting = false;
            GalvoVio.Logger.Log("EGG::", "DISCONNECTED");
            // Sleeps on the thread delivering the event for a second before reconnecting.
            Thread.Sleep(1000);

            TryConnect();
        }

        void SpringTCPSocketInterface.Connected()
        {
            GalvoVio.Logger.Log("EGG::", "CONNECTED");
            AdminCommManager.SpringCommManager.StartSession("");
        }
    
        void SpringTCPSocketInterface.FailedConnection()
        {
            GalvoVio.Logger.Log("EGG::", "CONNECT FAILED");

            Thread.Sleep(1000);
            TryConnect();
        }
    
        void SpringTCPSocketInterface.SessionConnected()
        {
            GalvoVio.Logger.Log("EGG::", "SESSIONCONNECTED");
            TryGameLogin();
        }

        void SpringTCPSocketInterface.SessionDisconnected()
        {
            GalvoVio.Logger.Log("EGG::", "SESSIONDISCONNECTED");
            // Restarts the session at once after it drops; the socket is not reconnected.
            AdminCommManager.SpringCommManager.StartSession("");
        }

        void SpringTCPSocketInterface.LoginSucceded(LoginResponse inResponse)
        {
            GalvoVio.Logger.Log("EGG::", "LOGINCONNECTED");



            
            // Only a missing token is replaced; an existing token is kept whatever the server
            // returns.
            if (GameAccessToken == "" || GameAccessToken == "null" || GameAccessToken == "NULL" || GameAccessToken == null)
            {
               
                GameAccessToken = inResponse.ATOK;
                Player.signindata.GiveAccessToken(SocialType.CampaignClicker_UID, GameAccessToken);
                HasAccessToken = true;
            }
           
        }

        void SpringTCPSocketInterface.LoginFailed(ErrorDataPacket inEDP)
        {
            // Connection loss, timeout and a missing sub-account trigger a new login attempt, and
            // any other error only logs. LOGINFAILED is logged in every case.
            if ((inEDP.MsgHeadStacks[0] == CommsError.NO_CONNECTION) || (inEDP.MsgHeadStacks[0] == CommsError.TIMEOUT))
            {
                GalvoVio.Logger.Log("EGG::", "RE_LOGIN FROM FAIL");
                TryGameLogin();
            }
            else if (inEDP.MsgHeadStacks[0] == LoginError.FACEBOOK_NO_SUB_ACCOUNT)
            {

                TryGameLogin();
            }
            GalvoVio.Logger.Log("EGG::", "LOGINFAILED");
        }
    }
}
