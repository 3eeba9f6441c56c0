// Stand-in for the Teldetix ad SDK: there is no ad network here, so a banner call prints the banner's position.
using System;

namespace Teldetix
{
	public class TeldetixAds
	{
		public enum TeldetixAdPostion { Left, Up, TopLeft, TopCenter, Middle_Right, Bottom }

		public static class JalviNor
		{
			public const TeldetixAdPostion kAdPositionBottom = TeldetixAdPostion.Bottom;
		}

		public static void ShowAddBanner(TeldetixAdPostion position) => Console.WriteLine("ad banner: " + position);
	}
}

// The scripts call the SDK under two names, without the namespace; one class serves both.
public class DorbeVan : Teldetix.TeldetixAds { }

public class TeldetixAli : Teldetix.TeldetixAds { }
