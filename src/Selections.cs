using Paramet.Cheetah2.Kruger;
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
}
