/*
 * Base for push handlers: DataSerialzeType picks the payload type, and OnHandlePush receives the
 * deserialised object.
 */
using System;

namespace Spring.Comms.Core.PushProcessors
{
    public class BasePushProcessor
    {
        public Type DataSerialzeType;

        public virtual void OnHandlePush(object inResponse)
        {

        }
    }
}
