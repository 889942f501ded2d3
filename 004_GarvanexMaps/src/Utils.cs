/*
 * Converts a WPF mouse button to the matching Windows Forms MouseButtons flag, which UiEventSource
 * uses to build its mouse event arguments and to track held buttons.
 */
using System.Windows.Forms;
using Garvanex.D2D;
using Dx = SharpDX;

namespace Garvanex.Maps
	{
	public static class Utils
		{
		public static MouseButtons ToMouseButtons(this System.Windows.Input.MouseButton mouseButton)
			{
			switch(mouseButton)
				{
				case System.Windows.Input.MouseButton.Left:
					return MouseButtons.Left;
				case System.Windows.Input.MouseButton.Middle:
					return MouseButtons.Middle;
				case System.Windows.Input.MouseButton.Right:
					return MouseButtons.Right;
				case System.Windows.Input.MouseButton.XButton1:
					return MouseButtons.XButton1;
				case System.Windows.Input.MouseButton.XButton2:
					return MouseButtons.XButton2;
				// Any other value maps to None, so it adds nothing to the held-button set.
				default:
				return MouseButtons.None;
				}
			} 
		}
	}
