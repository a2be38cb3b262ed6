/*
 * Defines an exception that carries an ErrorDataPacket, plus string constants used as error
 * headers. TCPRequest fills an ErrorDataPacket with a CommsError header and throws it inside this
 * exception when its wait runs out or the connection is reported down.
 */
using System;

namespace Spring.Comms.Errors
{
    public class ErrorDataPacketException : Exception
    {
        /// <summary>
        /// Set through an object initializer by the thrower; the parameterless constructor leaves
        /// it null.
        /// </summary>
        public ErrorDataPacket EDP;

        public ErrorDataPacketException ()
        {
        }
    }
    
    public class LoginError
    {
        /// <summary>
        /// Login failure messages, grouped per identity provider into no-sub-account, ID-conflict
        /// and provider-failure variants. They are mutable static fields, not constants, so any
        /// code can reassign them.
        /// </summary>
        public static string FACEBOOK_NO_SUB_ACCOUNT = "FACEBOOK SUB ACCOUNT NO SELVANEX ID";

        
        public static string FACEBOOK_PIX_ID_CONFLICT = "FACEBOOK PIX ID CONFLICT";


        public static string FACEBOOK_PROVIDER_FAIL = "FACEBOOK PROVIDER FAILED";
        
        
        
        public static string GOOGLE_NO_SUB_ACCOUNT = "GOOGLE SUB ACCOUNT NO SELVANEX ID";

        
        public static string GOOGLE_PIX_ID_CONFLICT = "GOOGLE PIX ID CONFLICT";


        public static string GOOGLE_PROVIDER_FAIL = "GOOGLE PROVIDER FAILED";

		public static string PIX_NO_SUB_ACCOUNT = "SUB ACCOUNT NO SELVANEX ID";

        public static string PIX_ACCES_TOKEN_WRONG = " SELVANEX ACCES TOKEN IS WRONG";

		public static string GAME_NO_SUB_ACCOUNT = "GAME SUB ACCOUNT NO SELVANEX ID";
		
		
		public static string GAME_PIX_ID_CONFLICT = "GAME PIX ID CONFLICT";
		
		
		public static string GAME_PROVIDER_FAIL = "GAME PROVIDER FAILED";

		public static string GAME_PIX_ID_NOT_THERE = "SENT PIX ID IS EMPTY";
       
    }

    public class CommsError
    {
        /// <summary>
        /// TCPRequest puts this in MsgHeadStacks when the manager reports no connection, and
        /// TIMEOUT when its poll count runs out.
        /// </summary>
        public static string NO_CONNECTION = "CONNECTION OUT";

        public static string TIMEOUT = "TIME OUT";
    }

}
