/*
 * Fetches the current date and time from a fixed list of server addresses over TCP port 13 and
 * passes it to a callback. Each constructor call adds to a static total and starts a task that
 * asks GetADate for a YYYYMMDDHHmmss string and parses it. The callback then gets an empty error
 * with the parsed time, or an error text with DateTime.UtcNow when nothing came back or parsing
 * failed. GetADate fills the shared list once and resets the shared cursor to its end. TryGetADate
 * walks backward from there, moving on after any timeout, empty reply or exception, and returns an
 * empty string once the list is used up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GalvoVio
{
    public class TryToGetADate
    {
        private static int g_totalTries;
        private static List<string> IpList;
        private static int CountOfIPSParsed;

        /// <summary>
        /// Number of times the constructor has run.
        /// </summary>
        public static int Count
        {
            get
            {
                return g_totalTries;
            }
        }
        /// <summary>
        /// Reads fixed positions: four digits of year, then two each for month, day, hour, minute
        /// and second. A short string or non-digit text makes Substring or Convert throw, and
        /// out-of-range parts make the DateTime constructor throw; the task catches all of these.
        /// An empty string yields the current UTC time.
        /// </summary>
        private DateTime StringToDateTime(string str_YYYYMMDDHHmmss)
        {
            int _year, _month, _day, _hour, _minut, _second;

            if (str_YYYYMMDDHHmmss != "")
            {
                _year = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(0, 4));
                _month = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(4, 2));
                _day = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(6, 2));
                _hour = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(8, 2));
                _minut = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(10, 2));
                _second = Convert.ToInt32(str_YYYYMMDDHHmmss.Substring(12, 2));
                return new DateTime(_year, _month, _day, _hour, _minut, _second);
            }
            else
                return DateTime.UtcNow;

        }
        public TryToGetADate(MyDelegates.WWWDateTimeCallback _responseCallback)
        {
            g_totalTries++;

            Task newt = new Task(() =>
            {
                string cc = GetADate();
                if (String.IsNullOrEmpty(cc))
                {
                    _responseCallback("Error: No internet connection or server down", DateTime.UtcNow);
                    return;
                }
                try
                {
                    DateTime newdt = StringToDateTime(cc);
                    _responseCallback(String.Empty, newdt);

                }
                catch (Exception)
                {
                    _responseCallback("Malformed datetime string", DateTime.UtcNow);
                }



            });

            newt.Start();

        }
        private static string GetADate()
        {
            CountOfIPSParsed = 0;
            if (IpList == null)
            {
                IpList = new List<string>();
                IpList.Add("64.90.182.55");
                IpList.Add("96.47.67.105");
                IpList.Add("165.193.126.229");
                IpList.Add("206.246.122.250");
                IpList.Add("216.171.112.36");
                IpList.Add("129.6.15.28");
                IpList.Add("129.6.15.29");
                IpList.Add("129.6.15.30");
                IpList.Add("64.236.96.53");
                IpList.Add("98.175.203.200");
                IpList.Add("64.250.177.145");
                IpList.Add("129.6.15.30");
                IpList.Add("216.171.120.36");
                IpList.Add("96.226.242.9");
                IpList.Add("50.245.103.198");
                IpList.Add("64.113.32.5");
                IpList.Add("66.219.116.140");
                IpList.Add("216.229.0.179");
                IpList.Add("24.56.178.140");
                IpList.Add("12.10.191.251");
                IpList.Add("132.163.4.101");
                IpList.Add("132.163.4.102");
                IpList.Add("132.163.4.103");
            }
            CountOfIPSParsed = IpList.Count;

            return TryGetADate(IpList);


        }
        /// <returns>returns a date string in the format of YYYYMMDDHHmmss</returns>
        private static string TryGetADate(List<string> ipList)
        {
            try
            {
                const int TIME_TO_GIVE_if_YOU_NEED_TO_KNOW = 3000;
                // The cursor is decremented before use, so the first attempt takes the last
                // address and each retry the one before it. Recursion depth is bounded by the list
                // length.
                string ip = ipList[--CountOfIPSParsed];

                EndPoint ep = new IPEndPoint(IPAddress.Parse(ip), 13);
                Encoding enc = new UTF8Encoding();

                using (Socket socket = new Socket(ep.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                {
                    IAsyncResult result = socket.BeginConnect(ep, null, null);
                    // BeginConnect returns at once; this waits up to 3000 ms for the connection to
                    // complete.
                    bool success = result.AsyncWaitHandle.WaitOne(TIME_TO_GIVE_if_YOU_NEED_TO_KNOW, true);
                    if (!success)
                    {
                        socket.Close();

                        if (CountOfIPSParsed == 0)
                        {
                            return "";

                        }
                        else
                        {
                            return TryGetADate(ipList);

                        }
                    }


                    NetworkStream stream = new NetworkStream(socket);
                    // Bounds each ReadLine, so a server that connects but sends nothing ends in an
                    // exception instead of blocking the task.
                    stream.ReadTimeout = TIME_TO_GIVE_if_YOU_NEED_TO_KNOW;

                    using (var rd = new StreamReader(stream, enc, true))
                    {

                        // The first line is discarded and the date is read from the second. An
                        // empty or missing second line counts as a failure.
                        rd.ReadLine();
                        string str = rd.ReadLine();
                        rd.Close();
                        socket.Close();
                        if (str == "" || str == null)
                        {
                            if (CountOfIPSParsed == 0)
                            {
                                return "";

                            }
                            else
                            {
                                return TryGetADate(ipList);

                            }
                        }
                        // Takes 17 characters from index 6, expected as six two-digit groups
                        // joined by single separators. It then removes one character at indexes 2,
                        // 4, 6, 8 and 10 in turn, each removal shifting the rest left. So
                        // "YY-MM-DD HH:MM:SS" becomes "YYMMDDHHMMSS", and the "20" prefix gives
                        // the 14-digit form that StringToDateTime reads.
                        str = str.Substring(6, 17);
                        str = str.Remove(2, 1);
                        str = str.Remove(4, 1);
                        str = str.Remove(6, 1);
                        str = str.Remove(8, 1);
                        str = str.Remove(10, 1);
                        return "20" + str;

                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, such as a read timeout or a too-short line, is logged and handled
                // like a failed connect: try the next address, or return an empty string when none
                // remain.
                Logger.Print("TryGetADate exception: " + e.Message);
                if (CountOfIPSParsed == 0)
                {
                    return "";

                }
                else
                {
                    return TryGetADate(ipList);

                }
            }

        }

    }
}
