/*
 * Callbacks for message and request events; most take a PixPackage and return bool, while
 * MsgSentFailed carries nothing.
 */
using System;
using Newtonsoft.Json;

namespace Spring.Comms.Interface
{
    public interface SpringPixBoxInteface
    {
       
        bool MsgRecieved(PixPackage inPixMsg);
        bool MsgSent(String inMID,string inCOID);
        bool RequestRecieved(PixPackage inPixMsg);
        bool RequestFullfiled(PixPackage inPixMsg);
        void MsgSentFailed();   

    }
}
