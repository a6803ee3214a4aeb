// Stand-in for the Google Mobile Ads SDK types that src/ names; no ad is ever loaded.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class CustomNativeEventArgs : EventArgs { }
}

// Stand-in for the Miretra namespace, which src/ imports and uses nothing of.
namespace Miretra { }
