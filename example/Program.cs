/*
 * Registers one sample fan in both static stores. It then prints the result codes for drawing its
 * pressure and power graphs to bitmaps, its efficiency grade under the key "selection", and the
 * result of deleting that key.
 */
using System;
using System.Runtime.InteropServices;
using Paramet.Cheetah2.Kruger;
using Source;

static class Program
{
	static unsafe void Main()
	{
		KrugerFan fan = new KrugerFan { Flow = new[] { 2000.0, 4000, 6000, 8000 }, Pressure = new[] { 900.0, 800, 600, 300 }, Power = new[] { 0.9, 1.3, 1.6, 1.7 }, Rpm = 1450 };
		CKruger.Fans.Add(fan);
		Console.WriteLine(CKruger.GetFanGraphKruger("", 0, "pressure.bmp", 0, 96));
		Console.WriteLine(CKruger.GetFanGraphKruger("", 1, "power.bmp", 0, 96));
		CComefri.m_FanListBySelection["selection"] = fan;
		// The guid is passed as an unmanaged ANSI string because GetERPDataComefri takes an sbyte
		// pointer. It is the key set just above.
		IntPtr guid = Marshal.StringToHGlobalAnsi("selection");
		Console.WriteLine(CComefri.GetERPDataComefri((sbyte*)guid, 0.97, 0.85, 2.2, 1450, 1, 1));
		Console.WriteLine(CComefri.DeleteCalcIDComefri("selection"));
	}
}
