using Paramet.Cheetah2;
using Paramet.Cheetah2.Kruger;
using System;
using System.Collections.Generic;

namespace Source
{
	public static partial class CKruger
	{
		/// <summary>
		/// Fans of the caller's selection, by index.
		/// </summary>
		static public List<KrugerFan> Fans = new List<KrugerFan>();
	}
	public static partial class CComefri
	{
		/// <summary>
		/// Selected fan and its quantity of each selection, by guid.
		/// </summary>
		static public Dictionary<string, Fan> m_FanListBySelection = new Dictionary<string, Fan>();
		static public Dictionary<string, int> m_FanSelectionQuantity = new Dictionary<string, int>();

		/// <summary>
		/// Return the EU 327/2011 efficiency grade N, rounded down, of the selection's fan at its optimum point.
		/// -1, if no selection holds the guid.
		/// </summary>
		static public unsafe int GetERPData(sbyte* guidPosition, double etaInv, double motorEff, double motorPower, double RPM, double derating, Int16 type2)
		{
			Fan fan;
			if (!m_FanListBySelection.TryGetValue(new string(guidPosition), out fan))
				return -1;
			int best = 0;
			for (int i = 1; i < fan.Flow.Length; i++)
				if (fan.Flow[i] * fan.Pressure[i] / fan.Power[i] > fan.Flow[best] * fan.Pressure[best] / fan.Power[best])
					best = i;
			double drive = motorEff * etaInv;
			double input = fan.Power[best] * Math.Pow(RPM / fan.Rpm, 3) * derating / drive;
			double ln = Math.Log(input);
			double target = type2 == 0 ? (input <= 10 ? 2.74 * ln - 6.33 : 0.78 * ln - 1.88) : (input <= 10 ? 4.56 * ln - 10.5 : 1.1 * ln - 2.6);
			return (int)Math.Floor(100 * (fan.Flow[best] / 3600) * fan.Pressure[best] / (1000 * fan.Power[best]) * drive - target);
		}
	}
}
