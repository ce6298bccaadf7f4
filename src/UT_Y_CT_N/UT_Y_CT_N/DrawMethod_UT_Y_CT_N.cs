/*
 * Registers one draw method, "UT_Y_CT_N", whose delegate builds a solid from the numeric
 * parameters in d. It lofts between two vertical outlines, one at x = -w1 and one at x = -w1 - w2.
 * It then rotates and places the solid, stores every parameter as XData on it, and colours it.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.UI.WebControls;

namespace DrawMethod_UT_Y_CT_N
{
    public class DrawMethod_UT_Y_CT_N : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new string[] { "UT_Y_CT_N" }, (s, d, tempIds) =>
            {
                // 提取参数
                double alpha = d["a"] * Math.PI / 180;
                // The dictionary indexer throws if any of these keys is missing.
                double h1 = d["CTH1"];
                double h2 = d["CTH2"];
                double wl1 = d["CTL1"];
                double wl2 = d["CTL2"];
                double w1 = d["CTW1"];
                double w2 = d["CTW2"];

                // Math.Tan(π/2 - alpha) is the cotangent of the angle. wl10 + wl11 always equals
                // wl2, so the outline keeps length wl2 but shifts by w1·cot. For example, with
                // a=45°, wl1=2, wl2=10 and w1=1, the outline spans y from -7 to 3.
                double wl10 = (wl2 - wl1) - w1 * Math.Tan(Math.PI / 2 - alpha);
                double wl11 = (wl1) + w1 * Math.Tan(Math.PI / 2 - alpha);

                // Same rule for the outer outline, where the shift grows with w1 + w2.
                double wl20 = (wl2 - wl1) - (w1 + w2) * Math.Tan(Math.PI / 2 - alpha);
                double wl21 = (wl1) + (w1 + w2) * Math.Tan(Math.PI / 2 - alpha);

                double x = d["x"];
                double y = d["y"];
                double z = d["z"];
                double rotate = d["北偏角"];

                Point[] pts1 = new Point[] {
                    new Point(-w1,-wl10,- h1),
                    new Point(-w1,-wl10,-h1-h2),
                    new Point(-w1,wl11,-h1-h2),
                    new Point(-w1,wl11,- h1),
                };

                Point[] pts2 = new Point[] {
                    new Point(-w1-w2,-wl20,- h1),
                    new Point(-w1-w2,-wl20,-h1-h2),
                    new Point(-w1-w2,wl21,-h1-h2),
                    new Point(-w1-w2,wl21,- h1),
                };

                ulong plineId1 = CCreateObject.CreatePline(ref pts1[0], pts1.Length, true);
                ulong plineId2 = CCreateObject.CreatePline(ref pts2[0], pts2.Length, true);

                ulong[] plines = new ulong[] { plineId1, plineId2 };
                ulong solidId = CCreateObject.LoftSolid(ref plines[0], plines.Length);
                // Only the lofted solid is kept; both outlines are removed.
                CCreateObject.ObjectDelete(plineId1);
                CCreateObject.ObjectDelete(plineId2);

                // The solid is rotated while still at the origin, then moved.
                CCreateObject.ObjectTransform_Z(solidId, rotate);
                CCreateObject.ObjectMove(solidId, new Point(), new Point(x, y, z));

                //添加数据
                foreach (var kv in s)
                {
                    Tools.AddXData(solidId, kv.Key, kv.Value);
                }
                foreach (var kv in d)
                {
                    Tools.AddXData(solidId, kv.Key, kv.Value.ToString());
                }
                // s must hold "color" in a form WebColorConverter parses, such as a color name or
                // "#RRGGBB".
                Color color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(solidId, color.R, color.G, color.B);
            });
        }
    }
}
