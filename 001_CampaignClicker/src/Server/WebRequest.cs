/*
 * Shared comms access plus a generic request base. AdminCommManager is a lazily created singleton
 * whose constructor creates the static comms manager and a ready-made not-connected error packet,
 * and Init starts the login manager. ServerRequestHandler sends a packet and turns the reply into
 * either a typed DataResponse followed by OnSucced, or an OnFailed call, both of which subclasses
 * override.
 */
using System;
using Spring.Comms;

namespace CampaignClicker.Server
{
    class AdminCommManager
    {
        static AdminCommManager adminCommMgr;
        /// <summary>
        /// Static fields are set only when Singleton is first read, so they are null before that.
        /// </summary>
        public static SpringCommManager SpringCommManager;
        public static ErrorDataPacket NotConnectedPacket;

        public static AdminCommManager Singleton
        {
            get
            {
                if (adminCommMgr == null)
                {
                    adminCommMgr = new AdminCommManager();
                }
                return adminCommMgr;
            }
        }

        private AdminCommManager()
        {
            SpringCommManager = new SpringCommManager();
         
            NotConnectedPacket = new ErrorDataPacket();
            // Header text that the handlers' OnFailed methods match to report NoInternet.
            NotConnectedPacket.MsgHeadStacks.Add("NOT CONNECTED TO SERVER");
            NotConnectedPacket.MsgBodyStacks.Add("NOT CONNECTED TO SERVER");
        }

        public void Init(Player inPlayer)
        {
            // The login manager registers itself with the comms manager, so no reference is kept
            // here.
            new LogInManager(inPlayer);
        }

    }

    class ServerRequestHandler<RESP>
    {
        protected RESP DataResponse;

        public void DoRequest(DataPacket inRequest)
        {         
            // If the comms manager refuses to send, failure is reported at once with the
            // not-connected packet.
            if (!AdminCommManager.SpringCommManager.DoRequest<RESP>(inRequest, new RequestProcessed(CallToDelegate), true))
            {
                OnFailed(AdminCommManager.NotConnectedPacket);
            }
        }

        private void CallToDelegate(object inResponse)
        {
            // A reply of another type fails the cast and goes to OnFailed; edp is null when that
            // reply is not an error packet either.
            try { DataResponse = (RESP)inResponse;}
            catch 
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                if (edp != null)
                {
                    Console.WriteLine(edp.MsgHeadStacks[0]);
                }
                this.OnFailed(edp);
                return;
            }
            // A null reply casts without error, so it is checked separately.
            if (DataResponse == null)
            {
                ErrorDataPacket edp = inResponse as ErrorDataPacket;
                if (edp != null)
                {
                    Console.WriteLine(edp.MsgHeadStacks[0]);
                }
                this.OnFailed(edp);
                return;
            }
            this.OnSucced();
        }

        public virtual void OnSucced()
        {
        }

        public virtual void OnFailed(ErrorDataPacket edp)
        {
        }
    }
}
