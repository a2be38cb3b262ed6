/*
 * Wraps a GooglePlayServices.GooglePlayServicesManager bound to an activity and exposes sign-in,
 * achievements, leaderboards and player details. The constructor wires the wrapper's delegates to
 * static handlers that log and record the sign-in outcome in static status fields, which all
 * instances share. Calls that need a connection check IsSignedIn first and return false, null or
 * nothing when it is false. SubmitAchievementChained instead requests a reconnect and then submits
 * anyway.
 */
using Android.App;
using android = Android;
using Java.Lang;
using BrasaVel.GameCenter;
using System;
using System.Collections.Generic;

namespace BrasaVel.PlayServices
{
    class PlayServicesManager
    {
        /// <summary>
        /// These fields are static and set from the static callbacks and from SignIn and
        /// SubmitScore, so their values are not tied to any single instance.
        /// </summary>
        public static SignInStatusKind lastKnownSignInStatus;
        public static ShowAchievementsStatusKind lastKnownShowAchievementsStatus;
        public static ShowLeaderboardsStatusKind lastKnownShowLeaderboardsStatus;
        public static SubmittingScoreStatusKind lastKnownSubmittingScoreStatus;
        public static SubmittingScoreChainedStatusKind lastKnownSubmittingScoreChainedStatus;
        public static SubmittingAchievementStatusKind lastKnownSubmittingAchievementStatus;
        public static SubmittingAchievementChainedStatusKind lastKnownSubmittingAchievementChainedStatus;

        //--------------------------------------------------------------------------------------------------------------
        private GooglePlayServices.GooglePlayServicesManager gpgsm = null;

        public PlayServicesManager(Activity _mainActivity)
        {
            gpgsm = new GooglePlayServices.GooglePlayServicesManager(_mainActivity);

            // Every delegate points to a static handler, so these callbacks update the static
            // status fields, not this instance.
            gpgsm.onConnected = new GooglePlayServices.GooglePlayServicesDelegates.OnConnected(GPGS_OnConnected);
            gpgsm.onConnectionFailed = new GooglePlayServices.GooglePlayServicesDelegates.OnConnectionFailed(GPGS_OnConnectionFailed);
            gpgsm.onConnectionSuspended = new GooglePlayServices.GooglePlayServicesDelegates.OnConnectionSuspended(GPGS_OnConnectionSuspended);
            gpgsm.onDisconnected = new GooglePlayServices.GooglePlayServicesDelegates.OnDisconnected(GPGS_OnDisconnected);
            gpgsm.onDoneShowingAchievements = new GooglePlayServices.GooglePlayServicesDelegates.OnDoneShowingAchievements(GPGS_OnDoneShowingAchievements);
            gpgsm.onDoneShowingLeaderboards = new GooglePlayServices.GooglePlayServicesDelegates.OnDoneShowingLeaderboards(GPGS_OnDoneShowingLeaderboards);
        }

        static void GPGS_OnConnected(string _playerID, string _playerDisplayName)
        {
            System.Console.WriteLine("GPGS_OnConnected: playerID=" + _playerID + ",playerName=" + _playerDisplayName);
            lastKnownSignInStatus = SignInStatusKind.SIGN_IN_SUCCEEDED;
        }

        static void GPGS_OnConnectionFailed()
        {
            System.Console.WriteLine("GPGS_OnConnectionFailed");
            lastKnownSignInStatus = SignInStatusKind.SIGN_IN_FAILED;
        }

        /// <summary>
        /// Suspension and disconnection only log and leave lastKnownSignInStatus as it was, so
        /// IsSignedIn, not that field, is the live connection check.
        /// </summary>
        static void GPGS_OnConnectionSuspended()
        {
            System.Console.WriteLine("GPGS_OnConnectionSuspended");
        }

        static void GPGS_OnDisconnected()
        {
            System.Console.WriteLine("GPGS_OnDisconnected");
        }

        static void GPGS_OnDoneShowingAchievements()
        {
            System.Console.WriteLine("GPGS_OnDoneShowingAchievements");
        }

        static void GPGS_OnDoneShowingLeaderboards()
        {
            System.Console.WriteLine("GPGS_OnDoneShowingLeaderboards");
        }

        public void SignIn()
        {
            // The status becomes SIGNING_IN now and changes to SUCCEEDED or FAILED when
            // GPGS_OnConnected or GPGS_OnConnectionFailed runs.
            lastKnownSignInStatus = SignInStatusKind.SIGNING_IN;
            gpgsm.Connect();
        }

        public bool IsSignedIn()
        {
            return gpgsm.IsConnected;
        }

        public bool ShowAchievements()
        {
            // Not connected means false, with no attempt to sign in.
            if (IsSignedIn())
            {
                gpgsm.ShowAchievements();
                return true;
            }
            return false;
        }

        public void SubmitAchievementChained(List<AchievementSubmissionData> _orderedData)
        {
            // A reconnect is requested when not connected, and the loop below runs straight after
            // without waiting for it. Items go out in list order, and only each item's identifier
            // is passed on.
            if (!IsSignedIn())
            {
                if (gpgsm != null)
                {
                    gpgsm.Reconnect();
                }
            }

            if (_orderedData != null)
            {
                if (gpgsm != null)
                {
                    foreach (AchievementSubmissionData achievementData in _orderedData)
                    {
                        gpgsm.SubmitAchievement(achievementData.identifier);
                    }
                }
            }
        }

        public bool ShowLeaderboard(string id)
        {
            if (IsSignedIn())
            {
                gpgsm.ShowLeaderboards(id);
                return true;
            }
            return false;
        }

        public void SubmitScore(string id, int value)
        {
            // Without a connection the call does nothing. When connected, the status is set to
            // succeeded right after the call returns, not from a platform response.
            if (IsSignedIn())
            {
                if (gpgsm != null)
                {
                    // default: don't check scoresAreBetter
                    gpgsm.SubmitLeaderboardScore(id, value);
                    lastKnownSubmittingScoreStatus = SubmittingScoreStatusKind.SUBMITTING_SCORE_SUCCEEDED;
                }
            }
        }

        public void SignOut()
        {
            gpgsm.Disconnect();
        }

        public string GetPlayerUID()
        {
            // Returns null when not connected; GetPlayerName follows the same rule.
            if (gpgsm.IsConnected)
            {
                return gpgsm.GetPlayerID();
            }
            return null;
        }

        public string GetPlayerName()
        {
            if (gpgsm.IsConnected)
            {
                return gpgsm.GetPlayerName();
            }
            return null;
        }
    }
}
