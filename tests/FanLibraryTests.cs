/*
 * xUnit checks for graph export and fan index bounds, ERP grades of a stored selection, and
 * deletion from both selection maps. All tests share the same static collections, so each test
 * uses its own guid key.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Paramet.Cheetah2.Kruger;
using Source;
using Xunit;

public class FanLibraryTests
{
	static KrugerFan NewFan()
	{
		return new KrugerFan { Flow = new[] { 2000.0, 4000, 6000, 8000 }, Pressure = new[] { 900.0, 800, 600, 300 }, Power = new[] { 0.9, 1.3, 1.6, 1.7 }, Rpm = 1450 };
	}

	[Fact]
	public void GraphIsSavedAndIndexOutOfRangeMisses()
	{
		CKruger.Fans.Add(NewFan());
		string path = "graph.bmp";
		Assert.Equal(0, CKruger.GetFanGraphKruger("", 0, path, 0, 96));
		using (Bitmap bitmap = new Bitmap(path))
			Assert.Equal(new Size(850, 700), bitmap.Size);
		// Fans is static and may already hold fans from other tests, so Count is the one index
		// sure to be past the end. The test expects -1 there and for -1.
		Assert.Equal(-1, CKruger.GetFanGraphKruger("", 0, path, (short)CKruger.Fans.Count, 96));
		Assert.Equal(-1, CKruger.GetFanGraphKruger("", 0, path, -1, 96));
	}

	/// <summary>
	/// Marshals the guid to unmanaged ANSI memory for the sbyte pointer parameter, with the other
	/// drive inputs fixed, and frees the memory after the call.
	/// </summary>
	static unsafe int Grade(string guid, double rpm, short type2)
	{
		IntPtr ansi = Marshal.StringToHGlobalAnsi(guid);
		int grade = CComefri.GetERPDataComefri((sbyte*)ansi, 0.97, 0.85, 2.2, rpm, 1, type2);
		Marshal.FreeHGlobal(ansi);
		return grade;
	}

	[Fact]
	public void ErpGradeFollowsTargetLines()
	{
		CComefri.m_FanListBySelection["erp"] = NewFan();
		Assert.Equal(64, Grade("erp", 1450, 1));
		// The test expects doubling the rpm to lower the grade.
		Assert.Equal(56, Grade("erp", 2900, 1));
		Assert.Equal(61, Grade("erp", 1450, 0));
		Assert.Equal(-1, Grade("unknown", 1450, 1));
	}

	[Fact]
	public void DeleteClearsBothMaps()
	{
		CComefri.m_FanListBySelection["delete"] = NewFan();
		CComefri.m_FanSelectionQuantity["delete"] = 2;
		Assert.Equal(0, CComefri.DeleteCalcIDComefri("delete"));
		Assert.False(CComefri.m_FanListBySelection.ContainsKey("delete") || CComefri.m_FanSelectionQuantity.ContainsKey("delete"));
		Assert.Equal(-1, CComefri.DeleteCalcIDComefri("delete"));
	}
}
