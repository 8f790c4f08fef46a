using Paramet.Cheetah2;
using Paramet.Cheetah2.Kruger;
using Paramet.Cheetah2.SolerPalauOEM;
using Paramet.Cheetah2.Tools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Windows.Forms;
using ZedGraph;

namespace Source
{
    public static partial class CKruger
    {
        /// <summary>
        /// Return fan characteristic curve.
        /// </summary>
        /// <param name="model">String description of Kruger fan model.</param>
        /// <param name="index">Fan index.</param>
        /// <param name="graphType">Type of graph (0 - pressure, 1 - power).</param>
        /// <param name="path">Path to save image.</param>
        /// <param name="DpiGraph">Image resolution.</param>
        /// <returns>
        /// 0, if everything is ok.
        /// -1, if index is out of range.
        /// </returns>
        static public int GetFanGraphKruger(string model, short graphType, string path, short index, double DpiGraph)
        {
            // Indexes outside the fan list return -1 before any chart options on a stored
            // fan are changed.
            if(index < 0 || index >= CKruger.Fans.Count)
            return -1;
            
            KrugerFan fan = CKruger.Fans[index];

			// Any graphType other than 0 draws the power curve.
			if (graphType == 0)
			{
				// These options are written onto the stored fan object, so they stay set after
				// this call returns.
				fan.ChartOptions.ChartType = Paramet.Cheetah2.Constants.ChartType.KrugerPressure;
				fan.ChartOptions.ScaleType = Paramet.Cheetah2.Constants.ScaleType.Logarithmic;
			}
			else
			{
				fan.ChartOptions.ChartType = Paramet.Cheetah2.Constants.ChartType.KrugerPower;
				fan.ChartOptions.ScaleType = Paramet.Cheetah2.Constants.ScaleType.Linear;
			}
			fan.ChartOptions.ColorSelected = System.Drawing.Color.DarkRed;
			ZedGraphControl contr = new ZedGraphControl();
			Charting.CreateGraph(contr, fan, null, false);

			// The size is fixed at 850 by 700; only the resolution changes between calls.
			Bitmap bitmap = contr.MasterPane.GetImage(850, 700, (float)DpiGraph);

			ImageFormat outputFormat = ImageFormat.Bmp;
			
			// The file is always written as a bitmap, whatever extension the path has.
			bitmap.Save(path, outputFormat);
			bitmap.Dispose();
			contr.Dispose();
			return 0;
        }
	}
    public static partial class CComefri
    {
        /// <summary>
        /// THIS METHOD TAKE A SELECTION OBJECT AND PARAMETERS FOR DATA SHEET GENERATION
        /// </summary>
        static public unsafe int GetERPDataComefri(sbyte* guidPosition, double etaInv, double motorEff, double motorPower, double RPM, double derating, Int16 type2)
        {
            int ret = GetERPData(guidPosition, etaInv, motorEff, motorPower, RPM, derating, type2);
            return ret;
        }

        /// <summary>
        /// THIS METHOD DELETE THE FANSELECTION FORM THE COMEFRI and clears the memory used.
        /// </summary>
        static public int DeleteCalcIDComefri(string guid)
        {
            if (m_FanListBySelection.ContainsKey(guid))
            {
                m_FanListBySelection.Remove(guid);
                m_FanSelectionQuantity.Remove(guid);
                return 0;
            }
            else if (m_FanSelectionQuantity.ContainsKey(guid))
            {
                m_FanSelectionQuantity.Remove(guid);
                return 0;
            }
            else
            {
                // -1 means the guid was in neither map.
                return -1;

            }
        }
    }
}
