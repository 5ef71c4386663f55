/*
 * Reports device status as small ints: battery and wifi come from AndroidMethod, and the network
 * type comes from Unity's internet reachability.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlatformMethod
{
	public static int GetBatteryState()
	{
		return AndroidMethod.GetBatteryState();
	}

	public static int GetWifiState()
	{
		return AndroidMethod.GetWifiState();
	}

	public static int GetNetState()
	{
		// 1 means reachable over a local network, 2 over carrier data, 0 not reachable.
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			return 1;
		}
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			return 2;
		}
		return 0;
	}
}
