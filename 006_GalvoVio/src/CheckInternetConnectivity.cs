/*
 * Checks for internet access in the background and reports the result through the callback passed
 * to the constructor. The constructor queues Check on the thread pool right away. Check first asks
 * whether any network interface is up, then sends an uncached web request that bypasses any proxy.
 * The completion handler sets the flag and calls the callback with an empty string on success, or
 * with the error text on failure. HasInternetConnection stays false until a request succeeds, so
 * reading it before the callback fires tells nothing yet.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

namespace GalvoVio
{
    public class CheckInternetConnectivity
    {
        private MyDelegates.CheckInternetConnectivityCallback m_onCheckInternetConnectivityComplete;
        /// <summary>
        /// Marked volatile because it is written on a worker thread and read from other threads.
        /// </summary>
        private volatile bool m_internetAvailable;

        public CheckInternetConnectivity(MyDelegates.CheckInternetConnectivityCallback _onCheckInternetConnectivityComplete, string PlayerGUID)
        {
            this.m_onCheckInternetConnectivityComplete = _onCheckInternetConnectivityComplete;
            ThreadPool.QueueUserWorkItem(Check);
        }

        public bool HasInternetConnection
        {
            get { return m_internetAvailable; }
        }

        void Check(object state)
        {
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                using (WebClient wc = new WebClient())
                {
                    wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache); //Makes sure we don't hit the cache; forces request to server
                    wc.Proxy = null; //to avoid lag
                    wc.OpenReadCompleted += webClient_OpenReadCompleted;
                    wc.OpenReadAsync(new Uri("http://google.com/"));
                }
            }
            else
            {
                m_onCheckInternetConnectivityComplete("no network connection available");
            }
        }

        void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                m_internetAvailable = true;
                m_onCheckInternetConnectivityComplete(string.Empty);
            }
            else
            {
                m_onCheckInternetConnectivityComplete(e.Error.ToString());
            }
        }
    }
}
