/*
 * FacebookRequestData describes an outgoing request and FacebookRequestResponseData an incoming
 * one. Both take a copy of the extra-data dictionary they are given, so later changes by the
 * caller don't reach the stored data. A null dictionary makes the constructor throw
 * ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace OldSocial.Facebook
{
    public class FacebookRequestData
    {
        public String _name;
        public String _id;
        public Dictionary<String, String> _extraData;
        /// <summary>
        /// Starts empty so the constructor without a message still leaves a non-null message. _name
        /// is set by no constructor, and _id only by the recipient overload.
        /// </summary>
        public String _message = "";

        public FacebookRequestData(Dictionary<String, String> extraData) {
            _extraData = new Dictionary<String, String>(extraData);
        }

        public FacebookRequestData(String message, Dictionary<String, String> extraData) {
            _extraData = new Dictionary<String, String>(extraData);
            _message = message;
        }

        public FacebookRequestData(String message, String recipientID, Dictionary<String, String> extraData) {
            _extraData = new Dictionary<String, String>(extraData);
            _message = message;
            _id = recipientID;
        }
    }

    public class FacebookRequestResponseData
    {
        public String facebookName;
        public String facebookID;
        public String requestID;
        public String facebookMessage;
        public Dictionary<String, String> facebookExtraData;

        public FacebookRequestResponseData(String name, String id, String fbRequestID, String fbMessage, Dictionary<String, String> data) {
            facebookName = name;
            facebookID = id;
            requestID = fbRequestID;
            facebookMessage = fbMessage;
            facebookExtraData = new Dictionary<String, String>(data);
        }
    }
}
