/*
 * Adapts a WPF FrameworkElement to IUiEventSource by turning WPF keyboard, mouse and size events
 * into Windows Forms style events whose coordinates are scaled from device-independent units to
 * pixels. Each public event subscribes to the element's matching WPF event only when its first
 * handler is added, and unsubscribes when the last one is removed. Mouse capture follows two
 * pieces of state: an explicit request made through CaptureMouse, and the set of buttons held
 * down. UpdateCapture reconciles the element's capture with that state after each press, release
 * or request.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Garvanex.D2D;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Maps
	{
	[UsedImplicitly]
	public class UiEventSource:IUiEventSource
		{
		/// <summary>
		/// Shared by all instances and read once as the system DPI divided by 96, the DPI at which
		/// one WPF unit is one pixel. At 144 DPI, for example, the scale is 1.5.
		/// </summary>
		static readonly double _dpiScaleX,_dpiScaleY;

		readonly FrameworkElement _frameworkElement;
		/// <summary>
		/// Flag set of mouse buttons currently held, cleared when capture is lost.
		/// </summary>
		MouseButtons _buttons;
		/// <summary>
		/// True while a caller has asked for capture through CaptureMouse.
		/// </summary>
		bool _capture;

		static UiEventSource()
			{
			// Both properties are non-public statics of SystemParameters, so they are read through
			// reflection. Dpi gives the vertical scale.
			var pi1=typeof(SystemParameters).GetProperty("DpiX",BindingFlags.Static|BindingFlags.NonPublic);
			var pi2=typeof(SystemParameters).GetProperty("Dpi",BindingFlags.Static|BindingFlags.NonPublic);
			_dpiScaleX=(int)pi1.GetValue(null,null)/96.0;
			_dpiScaleY=(int)pi2.GetValue(null,null)/96.0;
			}

		public UiEventSource([NotNull] FrameworkElement uiElement)
			{
			_frameworkElement=uiElement;
			// Capture is on by default; when it is off, UpdateCapture neither captures nor
			// releases.
			IsMouseCaptureEnabled=true;
			// Watches for capture loss so the held-button state resets when the element loses
			// capture.
			_frameworkElement.IsMouseCapturedChanged+=_frameworkElement_IsMouseCapturedChanged;
			}

		public bool IsMouseCaptureEnabled{get; set;}
	
		public event EventHandler<System.Windows.Forms.KeyEventArgs> KeyDown
			{
			add
				{
				// The WPF handler is attached only for the first subscriber, so a source with no
				// subscribers adds no handler to the element. Every event below follows the same
				// pattern.
				if(_keyDown==null)
					_frameworkElement.KeyDown+=_uiElement_KeyDown;
				_keyDown+=value;
				}
			remove
				{
				// Removing the last handler leaves the field null, which triggers detaching the
				// WPF handler.
				_keyDown-=value;
				if(_keyDown==null)
					_frameworkElement.KeyDown-=_uiElement_KeyDown;
				}
			}

		public event EventHandler<HandledMouseEventArgs> MouseDown
			{
			add
				{
				if(_mouseDown==null)
					_frameworkElement.MouseDown+=_uiElement_MouseDown;
				_mouseDown+=value;
				}
			remove
				{
				_mouseDown-=value;
				if(_mouseDown==null)
					_frameworkElement.MouseDown-=_uiElement_MouseDown;
				}
			}

		public event EventHandler MouseLeave
			{
			add
				{
				if(_mouseLeave==null)
					_frameworkElement.MouseLeave+=_uiElement_MouseLeave;
				_mouseLeave+=value;
				}
			remove
				{
				_mouseLeave-=value;
				if(_mouseLeave==null)
					_frameworkElement.MouseLeave-=_uiElement_MouseLeave;
				}
			}

		public event EventHandler<HandledMouseEventArgs> MouseMove
			{
			add
				{
				if(_mouseMove==null)
					_frameworkElement.MouseMove+=_uiElement_MouseMove;
				_mouseMove+=value;
				}
			remove
				{
				_mouseMove-=value;
				if(_mouseMove==null)
					_frameworkElement.MouseMove-=_uiElement_MouseMove;
				}
			}

		public event EventHandler<HandledMouseEventArgs> MouseUp
			{
			add
				{
				if(_mouseUp==null)
					_frameworkElement.MouseUp+=_uiElement_MouseUp;
				_mouseUp+=value;
				}
			remove
				{
				_mouseUp-=value;
				if(_mouseUp==null)
					_frameworkElement.MouseUp-=_uiElement_MouseUp;
				}
			}

		public event EventHandler<HandledMouseEventArgs> MouseWheel
			{
			add
				{
				if(_mouseWheel==null)
					_frameworkElement.MouseWheel+=_uiElement_MouseWheel;
				_mouseWheel+=value;
				}
			remove
				{
				_mouseWheel-=value;
				if(_mouseWheel==null)
					_frameworkElement.MouseWheel-=_uiElement_MouseWheel;
				}
			}

		/// <summary>
		/// Backed by the element's SizeChanged event.
		/// </summary>
		public event EventHandler Resize
			{
			add
				{
				if(_resize==null)
					_frameworkElement.SizeChanged+=_uiElement_SizeChanged;
				_resize+=value;
				}
			remove
				{
				_resize-=value;
				if(_resize==null)
					_frameworkElement.SizeChanged-=_uiElement_SizeChanged;
				}
			}

		public double DpiScaleX {get {return _dpiScaleX;}}
		public double DpiScaleY {get {return _dpiScaleY;}}

		/// <summary>
		/// Returns whether the element holds capture afterwards. With IsMouseCaptureEnabled off,
		/// that is only true if capture was already held.
		/// </summary>
		public bool CaptureMouse()
			{
			_capture=true;
			UpdateCapture();
			return _frameworkElement.IsMouseCaptured;
			}

		/// <summary>
		/// Clears only the explicit request; capture stays while any button is still held.
		/// </summary>
		public void ReleaseCapture()
			{
			_capture=false;
			UpdateCapture();
			}

		public System.Drawing.Size ClientSize
			{
			get
				{
				// Converts the element's actual size to pixels, truncating. For example, a width
				// of 200.5 at scale 1.25 gives 250.
				return new System.Drawing.Size((int)(_frameworkElement.ActualWidth*_dpiScaleX),(int)(_frameworkElement.ActualHeight*_dpiScaleY));
				}
			}

		protected virtual void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
			{
			var handler=_keyDown; if(handler!=null) handler(this,e);
			}

		protected virtual void OnMouseDown(HandledMouseEventArgs e)
			{
			var handler=_mouseDown; if(handler!=null) handler(this,e);
			}

		protected virtual void OnMouseLeave()
			{
			var handler=_mouseLeave; if(_mouseLeave!=null) handler(this,EventArgs.Empty);
			}

		protected virtual void OnMouseMove(HandledMouseEventArgs e)
			{
			var handler=_mouseMove; if(handler!=null) handler(this,e);
			}

		protected virtual void OnMouseUp(HandledMouseEventArgs e)
			{
			var handler=_mouseUp; if(handler!=null) handler(this,e);
			}

		protected virtual void OnMouseWheel(HandledMouseEventArgs e)
			{
			var handler=_mouseWheel; if(handler!=null) handler(this,e);
			}

		protected virtual void OnResize()
			{
			var handler=_resize; if(handler!=null) handler(this,EventArgs.Empty);
			}

		void _frameworkElement_IsMouseCapturedChanged(object sender, DependencyPropertyChangedEventArgs e)
			{
			// Capture can be lost outside this class, for example when another element takes it,
			// so held buttons and the request are forgotten.
			if(!_frameworkElement.IsMouseCaptured)
				{
				_buttons=MouseButtons.None;
				_capture=false;
				}
			}

		event EventHandler<System.Windows.Forms.KeyEventArgs> _keyDown;
		event EventHandler<HandledMouseEventArgs> _mouseDown;
		event EventHandler _mouseLeave;
		event EventHandler<HandledMouseEventArgs> _mouseMove;
		event EventHandler<HandledMouseEventArgs> _mouseUp;
		event EventHandler<HandledMouseEventArgs> _mouseWheel;
		event EventHandler _resize;

		void _uiElement_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
			{
			// Converts the WPF Key to its Win32 virtual-key code, which the Forms Keys values
			// share.
			var args=new System.Windows.Forms.KeyEventArgs((Keys)KeyInterop.VirtualKeyFromKey(e.Key));
			OnKeyDown(args);
			// Handled flows back to WPF so the routed event is marked handled.
			if(args.Handled)
				e.Handled=true;
			}

		void _uiElement_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
			{
			// Coordinates are scaled and truncated to whole pixels. At scale 1.5, for example, a
			// point at (10.4, 20) becomes (15, 30).
			var p=e.GetPosition(_frameworkElement);
			var args=new HandledMouseEventArgs(e.ChangedButton.ToMouseButtons(),e.ClickCount,
				(int)(p.X*_dpiScaleX),(int)(p.Y*_dpiScaleY),0);
			// When the element is not captured, earlier button state is discarded, so only this
			// press counts as held.
			if(!_frameworkElement.IsMouseCaptured)
				_buttons=MouseButtons.None;
			_buttons|=args.Button;
			OnMouseDown(args);
			if(args.Handled)
				e.Handled=true;
			// Runs after the handlers, so any CaptureMouse or ReleaseCapture they call is taken
			// into account together with this press.
			UpdateCapture();
			}

		void _uiElement_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
			{
			   OnMouseLeave();
			}

		void _uiElement_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
			{
			var p=e.GetPosition(_frameworkElement);
			// Move events carry no button and no click count.
			var args=new HandledMouseEventArgs(MouseButtons.None,0,(int)(p.X*_dpiScaleX),(int)(p.Y*_dpiScaleY),0);
			OnMouseMove(args);
			if(args.Handled)
				e.Handled=true;
			}

		void _uiElement_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
			{
			var p=e.GetPosition(_frameworkElement);
			var args=new HandledMouseEventArgs(e.ChangedButton.ToMouseButtons(),e.ClickCount,
				(int)(p.X*_dpiScaleX),(int)(p.Y*_dpiScaleY),0);
			// Clears only the released button; other buttons stay held and keep capture.
			_buttons&=~args.Button;
			OnMouseUp(args);
			if(args.Handled)
				e.Handled=true;
			UpdateCapture();
			}

		void _uiElement_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
			{
			var p=e.GetPosition(_frameworkElement);
			// The wheel delta is passed through unscaled.
			var args=new HandledMouseEventArgs(MouseButtons.None,0,(int)(p.X*_dpiScaleX),(int)(p.Y*_dpiScaleY),e.Delta);
			OnMouseWheel(args);
			if(args.Handled)
				e.Handled=true;
			}

		void _uiElement_SizeChanged(object sender,SizeChangedEventArgs e)
			{
			OnResize();
			}

		void UpdateCapture()
			{
			// With capture disabled, any existing capture is left as it is.
			if(!IsMouseCaptureEnabled)
				return;
			// Capture is held while requested or while any button is down. For example, pressing
			// and then releasing Left with no request captures and then releases.
			if(_capture || _buttons!=MouseButtons.None)
				{if(!_frameworkElement.IsMouseCaptured)
					_frameworkElement.CaptureMouse();}
			else
				{if(_frameworkElement.IsMouseCaptured)
					_frameworkElement.ReleaseMouseCapture();}
			}
		}
	}
