/*
 * Runs the social features once from a console. The Android flag and activity are set up before
 * the SocialManager is built. Then each service is signed in to in turn, pumping
 * UpdateSocialManager about once a frame until its pair appears or 120 frames pass, and each
 * result is printed. Next it asks for a leaderboard, requests a screenshot share, draws two
 * frames, and takes the share intent out of the newest intent the application context recorded.
 * Last it schedules a notification, then saves and reloads a named game through the
 * GooglePlayServicesManager singleton.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using BrasaVel;
using BrasaVel.Notifications;
using BrasaVel.Share;
using GooglePlayServices;
using Microsoft.Xna.Framework;

namespace Examples
{
    // 007 BrasaVel's SocialManager over 003 GooglePlayServices and Facebook (the stand-ins in stubs/ play the services):
    // sign-ins, the leaderboard view, a screenshot shared, a local notification, and a saved game holding the text given
    static class SocialExample
    {
        public static void Run(string[] args)
        {
            // Everything after the mode word is joined with spaces, so "social hello world" saves
            // "hello world"; with no further argument the default text is used.
            string text = args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : "VOTE EARLY, VOTE OFTEN";

            GalvoVio.Flags.PlatformIsAndroid = true;
            Activity activity = new Activity();
            SocialManager.OnCreate_Android(activity);
            SocialManager social = new SocialManager(true);
            social.InitializeGoogePlay(new List<string> { "achievement_first_vote" }, new List<string> { "leaderboard_votes" });
            social.InitializeFacebook(activity);

            SocialType[] socialtypes = { SocialType.GooglePlayServices, SocialType.Facebook };
            foreach (SocialType socialtype in socialtypes)
            {
                social.SignInTo(socialtype);
                // the sign-in answers come later (Facebook's "me" request is asynchronous): updated once a frame, as the game does
                for (int frame = 0; frame < 120 && social.getThisSocialPair(socialtype, out _) == null; frame++)
                {
                    social.UpdateSocialManager();
                    System.Threading.Thread.Sleep(16);
                }
            }
            foreach (SocialType socialtype in socialtypes)
            {
                // The pair is read only when HasThisSocial is true; otherwise the sign-in state is
                // printed instead.
                SocialPair pair = social.getThisSocialPair(socialtype, out bool HasThisSocial);
                Console.WriteLine(socialtype + ": " + (HasThisSocial ? "signed in as " + pair.GetDisplayName() : "not signed in (" + social.signinstate + ")"));
            }

            Console.WriteLine("Leaderboard 0 shown: " + social.ShowLeaderboard(0, SocialType.GooglePlayServices));

            // the screenshot is taken of a frame drawn, as the game's Draw calls UpdateAfterBaseDraw after each frame
            using (Game game = new Game())
            {
                ((IGraphicsDeviceManager)new GraphicsDeviceManager(game)).CreateDevice();
                social.TakeScreenShotAndShare(default(ShareTarget));
                for (int frame = 0; frame < 2; frame++)
                {
                    social.UpdateSocialManager();
                    game.GraphicsDevice.Clear(Color.CornflowerBlue);
                    social.UpdateAfterBaseDraw(game.GraphicsDevice);
                }
            }
            // The newest recorded intent is the chooser, and on Android a chooser carries the
            // intent it offers under Intent.ExtraIntent.
            Intent chooser = ((Application)Application.Context).StartedIntents[^1];
            Intent share = (Intent)chooser.Extras.GetParcelable(Intent.ExtraIntent);
            // The share's stream extra holds the screenshot file's URI, and LocalPath turns it
            // into a file path.
            Console.WriteLine("Screenshot saved: " + new Uri(share.GetStringExtra(Intent.ExtraStream)).LocalPath);
            Console.WriteLine("Share chooser started: " + chooser.Action + " for " + share.Action + " " + share.Type);

            // 3600 is the delay in seconds, the hour the printed line reports.
            new NotificationsManager().CreateLocalNotification("POLLS OPEN", "YOUR VOTERS MISS YOU", 3600, out bool NotificationsAreEnabled);
            Console.WriteLine("Notification in an hour scheduled: " + NotificationsAreEnabled);

            // The same name is used to save and to load, so the text printed back is whatever the
            // load found under it.
            GooglePlayServicesManager.instance.SetDataToBeSaved(text);
            GooglePlayServicesManager.instance.SaveSnapshot("example");
            GooglePlayServicesManager.instance.LoadSnapshot("example");
            Console.WriteLine("Saved game 'example' saved: " + GooglePlayServicesManager.instance.hasSavedSnapshotSuccessfully
                + ", loaded back: \"" + GooglePlayServicesManager.instance.GetMostRecentlyLoadedSnapshotDataAsString() + "\"");
        }
    }
}
