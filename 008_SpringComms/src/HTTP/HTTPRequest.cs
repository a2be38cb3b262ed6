/*
 * Sends one form-encoded POST synchronously and returns the response body as a single string. The
 * target URL is the static Server joined with RequestType. The body carries the static Version,
 * the user key, the request header and the data as the V, PK, EReq and EData fields.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;

using System.IO;

namespace Spring.Comms.HTTP
{
	public class HTTPRequest
	{
		
		public static string Server = "http://game-server.example/";
		public static string RequestType = "game";
		public static string Version = "v1";

		public string SendRequestSync(string inVersion, string inRequestHeader, string inRequestString, string inUserCommunicationKey)
        {
			HttpWebResponse response = null;
            StreamReader reader = null;

			string ToRet = "";
			try
			{
				
				// These are static fields shared by every instance, so changing Server or
				// RequestType redirects all later requests.
				string FinalAPIServerPath = Server + RequestType;
				

				WebRequest request = WebRequest.Create(FinalAPIServerPath);
				// 80000 ms, that is 80 seconds, allowed for GetRequestStream and GetResponse.
				request.Timeout = 80000;
				request.Proxy = null;
				request.Credentials = CredentialCache.DefaultCredentials;
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
					
				// Values are appended as given, with no URL encoding applied here.
				StringBuilder sbPostData = new StringBuilder();
				sbPostData.Append("V=" + Version + "&");
				sbPostData.Append("PK=" + inUserCommunicationKey + "&");
				sbPostData.Append("EReq=" + inRequestHeader + "&");
				sbPostData.Append("EData=" + inRequestString);


				// ASCII encoding turns any non-ASCII character into '?'. ContentLength comes from
				// this byte count, not from the string length.
				byte[] byteArray = Encoding.ASCII.GetBytes(sbPostData.ToString());
				
				request.ContentLength = byteArray.Length;
				Stream dataStream = request.GetRequestStream();
				dataStream.Write(byteArray, 0, byteArray.Length);
				dataStream.Close();
				
				response = (HttpWebResponse)request.GetResponse();
				
				reader = new StreamReader(response.GetResponseStream());

				// ReadLine drops line breaks, so a multi-line body comes back joined into one
				// line. A read failure here is swallowed, and whatever was read so far is
				// returned.
				try
				{
					while (!reader.EndOfStream)
					{
						ToRet += reader.ReadLine();
					}

				} catch
				{}
				
				response.Close();
				reader.Close();
				
				
			} catch (Exception e)
			{
                if (response != null)
                {
                    response.Close();
                }
                if (reader != null)
                {
                    reader.Close();
                }
                // Response and reader are closed before the exception is passed on to the caller.
                throw e;
			}


			return ToRet;
			
		} 

        
	}
}
