// Stand-in for the Prime31 web view plug-in (it cannot be had here): the inline web view is a
// printed line, and the page and rectangle shown are kept until it is closed.
using System;
using UnityEngine;

namespace Prime31
{
	public class MonoBehaviourGUI : MonoBehaviour { }

	public static class EtceteraAndroid
	{
		/// <summary>The page shown and its rectangle; null when no view is shown.</summary>
		public static string shownUrl;
		public static Rect shownRect;

		public static void inlineWebViewShow(string url, int x, int y, int width, int height)
		{
			shownUrl = url;
			shownRect = new Rect(x, y, width, height);
			Console.WriteLine("web view " + url + " at " + x + "," + y + " size " + width + "x" + height);
		}

		public static void inlineWebViewClose()
		{
			shownUrl = null;
			Console.WriteLine("web view closed");
		}
	}
}
