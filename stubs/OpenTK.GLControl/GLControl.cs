// Stand-in for OpenTK.GLControl (the OpenTK Windows Forms GL control, not served here).
// Own code written from the viewers' calls: a UserControl with its own OpenGL context on its
// X11 window under Mono's Windows Forms (compatibility profile, depth buffer, shared objects).
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        IGraphicsContext context;
        IWindowInfo windowInfo;
        bool vsync;

        public GLControl()
        {
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        public bool VSync
        {
            get { return vsync; }
            set
            {
                vsync = value;
                if (context != null) context.SwapInterval = value ? 1 : 0;
            }
        }

        public void MakeCurrent()
        {
            if (context == null) CreateContext();
            context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            if (context != null) context.SwapBuffers();
        }

        void CreateContext()
        {
            // Mono's X11 driver keeps its display connection, screen and root window in
            // XplatUIX11's static fields; the GL context is made on that connection.
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            BindingFlags f = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            IntPtr display = (IntPtr)x11.GetField("DisplayHandle", f).GetValue(null);
            int screen = (int)x11.GetField("ScreenNo", f).GetValue(null);
            IntPtr root = (IntPtr)x11.GetField("RootWindow", f).GetValue(null);
            windowInfo = Utilities.CreateX11WindowInfo(display, screen, Handle, root, IntPtr.Zero);
            // Mono's windows use the 24-bit default visual, so the colour buffer has no alpha.
            context = new GraphicsContext(new GraphicsMode(new ColorFormat(8, 8, 8, 0), 24), windowInfo, 1, 0, GraphicsContextFlags.Default);
            context.MakeCurrent(windowInfo);
            ((IGraphicsContextInternal)context).LoadAll();
            context.SwapInterval = vsync ? 1 : 0;
        }

        protected override void OnLoad(EventArgs e)
        {
            MakeCurrent();
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context != null) context.Update(windowInfo);
            base.OnResize(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
