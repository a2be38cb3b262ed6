/*
 * Opens external web pages and store listings from an enum choice by firing Android view intents
 * from the application context. OpenAppStore maps each link to a URI, and most web targets go
 * through LaunchBrowser.
 */
using System;

using Android.OS;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Net;

namespace GalvoVio
{
	public class AppStoreLinker
	{
		/// <summary>
		/// Shared across calls but used only by the custom-scheme branch, which overwrites it each
		/// time.
		/// </summary>
		private static Intent intent;

		public static void OpenAppStore(ExternalLinks link)
		{
			if(link == ExternalLinks.AldezoWebsite)
			{
				LaunchBrowser("http://www.studio.example");
				return;
			}

			else if(link == ExternalLinks.AldezoFacebook)
			{
				LaunchBrowser("https://www.facebook.com/pages/Example-Page/000000000000001");
				return;
			}

			else if(link == ExternalLinks.AldezoFacebookInNativeApp)
			{
				Android.Net.Uri uri = Android.Net.Uri.Parse("fb://profile/000000000000001");
				intent = new Android.Content.Intent(Intent.ActionView, uri);
				// The application context is not an Activity, so Android needs NewTask to start an
				// activity from it.
				intent.AddFlags(ActivityFlags.NewTask);
				try
				{
					// If no installed activity handles this scheme, StartActivity throws and the
					// exception is swallowed, so the call quietly does nothing.
					Android.App.Application.Context.StartActivity(intent);
				} catch (Exception)
				{
					//Nothing to do.
				}
				return;
			}

			else if(link == ExternalLinks.HiraganaPixelParty)
			{
				return;
			}

			else if(link == ExternalLinks.Nuclien)
			{
				return;
			}

			else if(link == ExternalLinks.NuclienRush)
			{
				return;
			}

			else if(link == ExternalLinks.SpaceLift)
			{
				return;
			}

			else if(link == ExternalLinks.TinyDiceDungeon)
			{
				return;
			}

			else if (link == ExternalLinks.TheLastVikings)
			{
				LaunchBrowser("https://play.google.com/store/apps/details?id=com.example.thelastvikings");
				return;
			}

			else if(link == ExternalLinks.AtomicTestPilot)
			{
				return;
			}

			else if(link == ExternalLinks.CampaignClicker)
			{
				LaunchBrowser("https://play.google.com/store/apps/details?id=com.example.campaignclicker");
				return;
			}
		}

		public static void LaunchBrowser(string URL)
		{
			// Null or empty input returns before any intent is built.
			if(string.IsNullOrEmpty(URL))
			{
				//Nothing to do.
				return;
			}
			try 
			{
				// This local hides the static field, so browser launches never touch the shared
				// intent.
				Intent intent = new Intent(Intent.ActionView);
				intent.SetData(Android.Net.Uri.Parse(URL));
				intent.AddFlags(ActivityFlags.NewTask);

				Android.App.Application.Context.StartActivity(intent);
			} catch (Exception) 
			{
				//Nothing to do.
			}
		}
	}
}
