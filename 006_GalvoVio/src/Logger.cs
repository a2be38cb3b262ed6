using System;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Android.Util;

namespace GalvoVio
{
	public static class Logger
	{
		public static void Print(String _s)
		{
			Android.Util.Log.Verbose("", _s);
		}

		public static void Log(string tag, string message)
		{
			Android.Util.Log.Verbose(tag, message);
		}
	}
}
