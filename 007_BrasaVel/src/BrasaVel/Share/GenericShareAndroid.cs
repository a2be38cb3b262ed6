/*
 * Opens the Android share sheet for plain text, a URL or an image file. Each share builds an
 * ACTION_SEND intent and wraps it in a chooser.
 */
using System;
using Android.Content;

namespace BrasaVel.Share
{
	public class GenericShareAndroid
	{
		Intent SendableIntent()
		{
			return new Intent ().SetAction(Intent.ActionSend);
		}

		Intent TextIntent()
		{
			return SendableIntent().SetType("text/plain");
		}

		void DoTheShare(Intent intent)
		{
			Intent chooser = Intent.CreateChooser (intent, "Share via...");  
			// The chooser starts from the application context rather than an activity, and Android
			// requires NewTask in that case.
			chooser.AddFlags (ActivityFlags.NewTask);  
			Android.App.Application.Context.StartActivity (chooser);
		}

		/// <summary>
		/// Sends a text intent with no text extra attached.
		/// </summary>
		public void ShareText()
		{
			DoTheShare (TextIntent ());
		}

		public void ShareURL(string url)
		{
			DoTheShare (TextIntent ().PutExtra (Intent.ExtraText, url));
		}

		public void ShareImage(string directory, string img)
		{
			Java.IO.File imageFile = new Java.IO.File(directory, img);
			Intent SpringIntent = SendableIntent().SetType("image/*");
			SpringIntent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(imageFile));
			DoTheShare (SpringIntent);
		}
	}
}
