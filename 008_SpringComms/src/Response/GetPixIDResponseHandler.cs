/*
 * Handles the GetPixID reply by writing it to the console with its default ToString; failures go
 * straight to the base handler.
 */
using System;
using Spring.Comms.Request;
namespace Spring.Comms.Response
{
    public class GetPixIDResponseHandler : ClientResponseHandler<GetPixIDResponse>
    {
        public GetPixID LoginData;
        public override void HandleResponse(GetPixIDResponse inResponse)
        {
            System.Console.WriteLine(inResponse);
        }
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            base.HandleFailedResponse(inFailedResponse);
        }
    }
}
