/*
 * Declares a type with only an empty constructor; Sharemanager creates one.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;

namespace BrasaVel.Share
{
	internal class AndroidImageShare
	{
		public AndroidImageShare ()
		{
		}
	}
}
