/*
 * A form base class that follows per-monitor DPI changes: on WM_DPICHANGED the form takes the
 * window rectangle Windows suggests, records the ratio of new to old DPI, and calls the
 * overridable FixDpi inside a suspended layout so subclasses can rescale their content. Alongside
 * it, DPI_AWARENESS_CONTEXT wraps a native awareness handle with implicit IntPtr conversions, and
 * DpiContextBlock switches the thread's DPI awareness for the length of a using block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorvoTor.Controls.DPIHelpers
{
    public struct DPI_AWARENESS_CONTEXT
    {
        private readonly IntPtr _value;

        private DPI_AWARENESS_CONTEXT(IntPtr value)
        {
            _value = value;
        }

        public static implicit operator DPI_AWARENESS_CONTEXT(IntPtr value)
        {
            return new DPI_AWARENESS_CONTEXT(value);
        }

        public static implicit operator IntPtr(DPI_AWARENESS_CONTEXT context)
        {
            return context._value;
        }

        /// <summary>
        /// Equality goes through the native comparison rather than the raw pointer values; two
        /// wrapped values can be compared because the left one converts implicitly to IntPtr.
        /// </summary>
        public static bool operator ==(IntPtr context1, DPI_AWARENESS_CONTEXT context2)
        {
            return DpiNativeMethods.AreDpiAwarenessContextsEqual(context1, context2);
        }

        public static bool operator !=(IntPtr context1, DPI_AWARENESS_CONTEXT context2)
        {
            return !DpiNativeMethods.AreDpiAwarenessContextsEqual(context1, context2);
        }

        /// <summary>
        /// Equals and GetHashCode use the ValueType defaults, which compare the wrapped pointer
        /// field by field, not through the native call.
        /// </summary>
        public override bool Equals(object? obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class DpiAwareForm : Form
    {
        public DpiAwareForm() : this(false)
        {
        }

        /// <summary>
        /// Starts at the desktop DPI, so the first DPIFactor is measured against that value.
        /// </summary>
        private int dpiV = WindowsExternal.GetScreenDpi();
        private float fontScaleV = 1f;
        private bool scaleMeV = false;

        public DpiAwareForm(bool scaleMe)
        {
            InitializeComponent();
            ScaleMeFun(scaleMe);
        }


        #region Properties

        /// <summary>Gets a value indicating the current DPI of the form.</summary>
        public int DPI
        {
            get
            {
                if (dpiV == 0)
                {
                    dpiV = GetDpi();
                }

                return dpiV;
            }
        }
        internal void ChangeDPI(int value)
        {
            if (dpiV != value)
            {
                // The factor is computed as new over old DPI before dpiV is overwritten: moving
                // from 96 to 144 gives 1.5, and moving back from 144 to 96 gives about 0.667.
                fontScaleV = (float)value / dpiV;
                dpiV = value;
                FixDPI();
            }
        }

        /// <summary>Gets a value indicating a scaling factor between the old and new DPIs (when DPI changes).</summary>
        public float DPIFactor
        {
            get { return fontScaleV; }
        }

        /// <summary>Gets a value indicating whether the form should scale itself when container is scaled.</summary>
        public bool ScaleMe
        {
            get { return scaleMeV; }
        }
        private void ScaleMeFun(bool scaleMe)
        {
            scaleMeV = scaleMe;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Hook for subclasses to rescale after ChangeDPI; it runs between SuspendLayout and
        /// ResumeLayout, and DPI and DPIFactor already hold the new values.
        /// </summary>
        public virtual void FixDpi()
        {
            //For Override - NOTHING in base-class!
        }

        private int GetDpi()
        {
            // Reading Handle creates the window handle if it does not exist yet, so this branch is
            // the usual one.
            if (Handle != IntPtr.Zero)
            {
                return WindowsExternal.GetDpiForWindow(Handle);
            }

            return WindowsExternal.GetScreenDpi();
        }

        protected override void WndProc(ref Message m)
        {
            // This message is handled here and not passed to base.WndProc.
            if (m.Msg == 0x02E0) //WM_DPICHANGED
            {
                // DPI has changed, resize the window to match the new DPI
                var rect = (Rect)Marshal.PtrToStructure(m.LParam, typeof(Rect));
                SetBounds(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);

                // The low 15 bits of WParam hold the new DPI; it is applied after SetBounds so
                // FixDpi sees the form at its new size.
                int dpiRaw = (int)(m.WParam.ToInt64() & 0x7fff);
                ChangeDPI(dpiRaw);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        private void FixDPI()
        {
            // Layout is suspended so that changes made by FixDpi are laid out once, by
            // ResumeLayout(true).
            SuspendLayout();
            FixDpi();
            ResumeLayout(true);
        }

        #endregion Methods


        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion IDisposable Support

        #region IComponent Support

        private IContainer components;

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // DpiAwareForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(254, 247);
            Name = "DpiAwareForm";
            Text = "DpiAwareForm";
            ResumeLayout(false);
        }

        #endregion IComponent Support
    }

    public class DpiContextBlock : IDisposable
    {
        private readonly DPI_AWARENESS_CONTEXT _context;
        private bool _disposed;

        public DpiContextBlock(DPI_AWARENESS_CONTEXT contextSwitchTo)
        {
            // Whatever SetThreadDpiAwareness returns is kept and passed back to it on Dispose, so
            // a using block scopes the switch.
            _context = DpiHelper.SetThreadDpiAwareness(contextSwitchTo);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first explicit Dispose restores; later calls, and a call with disposing
            // false, do nothing but mark the object disposed.
            if (!_disposed &&
                disposing)
            {
                DpiHelper.SetThreadDpiAwareness(_context);
            }

            _disposed = true;
        }
    }

}
