/*
 * Shared UI helpers: a tooltip that appears just below the mouse cursor, localized text for enum
 * values looked up through their EnumLng attribute, and static pens and colors that other drawing
 * code reads. The nested Pen and Color classes hold mutable static fields, so a change to one is
 * seen by every reader.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Elrivio
{
	//---------------------------------------------- Common ----------------------------------------------------------
	public class Common
    {
        //------------------------------------------------------------------------------------------------------------
		//	Interfaces
		//------------------------------------------------------------------------------------------------------------
		public interface ITooltip { string Tooltip { set; get; } }
		public interface IHide { bool Hide { get; } }
        //------------------------------------------------------------------------------------------------------------
        //	Public
        //------------------------------------------------------------------------------------------------------------
        public static void ShowTooltip(Control control, string text, ToolTip tooltip)
        {
            // The old tip is hidden first, so an empty text simply clears any tooltip already
            // shown and returns.
            tooltip.Hide(control);
            if (string.IsNullOrEmpty(text)) return;

            Point pos = Control.MousePosition;
            // Shifts the screen point 1 px right and 20 px down so the tip does not sit under the
            // cursor.
            pos.Offset(1, 20);

            // The non-public SetTool is found by reflection and takes the screen point directly;
            // when it is not found, Show is used with the point converted to client coordinates.
            MethodInfo mi = tooltip.GetType().GetMethod("SetTool", BindingFlags.Instance | BindingFlags.NonPublic);
            if (mi == null) tooltip.Show(text, control, control.PointToClient(pos));   // Mono has no SetTool
            else mi.Invoke(tooltip, new object[] { control, text, 2, pos });
        }
        //------------------------------------------------------------------------------------------------------------
        public static string EnumLng(Enum value)
        {
            // The enum type must carry an EnumLngAttribute; its Lng type and the value's name go
            // to Msg.GetValue. Without the attribute FirstOrDefault yields null and reading Lng
            // throws.
            return Msg.GetValue(value.GetType().GetCustomAttributes(typeof(EnumLngAttribute), false).OfType<EnumLngAttribute>().FirstOrDefault().Lng, value.ToString());
        }
        //------------------------------------------------------------------------------------------------------------
        //	Subclasses
        //------------------------------------------------------------------------------------------------------------
        public static class Pen
		{
			public static System.Drawing.Pen BorderActive = Pens.Black;
			public static System.Drawing.Pen BorderInactive = Pens.Gray;
		}
		public static class Color
		{
			public static System.Drawing.Color WindowUp = System.Drawing.Color.White;
			public static System.Drawing.Color WindowBottom = System.Drawing.Color.LightBlue;
			public static System.Drawing.Color CaptionUp = System.Drawing.Color.White;
			public static System.Drawing.Color CaptionBottom = System.Drawing.Color.LightBlue;
			public static System.Drawing.Color ActiveUp = System.Drawing.Color.White;
			public static System.Drawing.Color ActiveBottom = System.Drawing.Color.DeepSkyBlue;
		}
	}
//---------------------------------------------- Common ----------------------------------------------------------
}
