// Stand-in for the cross-promotion ad feed, a server's text that cannot be had here: the feed's
// text is read from the local file that the CROSSAD_FEED environment variable names; with none it is empty.
using System;
using System.IO;

public class CrossAd {
	public static string feedText {
		get {
			string path = Environment.GetEnvironmentVariable("CROSSAD_FEED");
			return string.IsNullOrEmpty(path) ? "" : File.ReadAllText(path).Trim();
		}
	}
}
