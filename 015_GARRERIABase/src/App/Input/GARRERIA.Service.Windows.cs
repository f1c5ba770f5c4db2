/*
 * Subclasses an existing control's native window so that raw key, mouse-button, mouse-move and
 * hover messages, plus one application-registered message, are raised as .NET events. The
 * constructor attaches the hook to the control's handle. WndProc then lets normal processing run
 * before translating each message. Mouse coordinates are unpacked from lParam by LoWord and
 * HiWord. The registered message id is looked up on first use and cached in a field.
 */
namespace App.Input {
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Handles extra windows messages of a control that normally the C# wrapper doesn't handle.
    /// </summary>
    internal class ControlMessageHook : NativeWindow {

        /// <summary>
        /// Passed as the sender of every event raised here, so handlers see the control rather than
        /// the hook.
        /// </summary>
        public Control TargetControl;

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseDoubleClick;
        public event MouseEventHandler MouseDown;
        /// <summary>
        /// Raised when a message matches the id returned by GetRegisteredMessage, after the switch
        /// has handled the standard messages.
        /// </summary>
        public event EventHandler RegisteredMessage;
        public event EventHandler MouseHover;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseUp;
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Auto)]
        public static extern int RegisterWindowMessage(string messageName);
        /// <summary>
        /// Zero means not yet registered. A failed registration also returns zero, so the lookup is
        /// simply tried again on the next message.
        /// </summary>
        private int registeredMessageId = 0;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_MBUTTONDBLCLK = 0x209;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_MBUTTONUP = 0x208;
        private const int WM_MOUSEHOVER = 0x2A1;
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;
        
        /// <summary>
        /// Reading Handle creates the control's window if it does not exist yet, so the hook always
        /// attaches to a live window.
        /// </summary>
        public ControlMessageHook(Control control) {
            TargetControl = control;
            AssignHandle(TargetControl.Handle);
        }

        /// <summary>
        /// Windows returns the same id to every caller that registers the same name, which lets
        /// separate windows or processes agree on this message.
        /// </summary>
        private int GetRegisteredMessage() {
            if (registeredMessageId == 0) {
                registeredMessageId = RegisterWindowMessage("ca7c8f949c44453db1371cd9645cc13c5");
            }
            return registeredMessageId;
        }

        /// <summary>
        /// Masking keeps the upper 16 bits, and the short cast sign-extends them so negative
        /// coordinates survive. For example, for 0xFFFF0010, HiWord gives -1 and LoWord gives 16.
        /// </summary>
        private int HiWord(int value) {
            return (short)((value >> 16) & 0xFFFF);
        }

        private int HiWord(IntPtr value) {
            // The value is read as 64 bits and truncated, so a 64-bit process does not throw; mouse
            // lParam values here only carry two 16-bit words.
            return HiWord(unchecked((int)value.ToInt64()));
        }

        /// <summary>
        /// Gives the x coordinate in mouse lParam values, sign-extended in the same way as HiWord.
        /// </summary>
        private int LoWord(int value) {
            return (short)(value & 0xFFFF);
        }

        private int LoWord(IntPtr value) {
            return LoWord(unchecked((int)value.ToInt64()));
        }

        protected override void WndProc(ref Message m) {
            // Default handling runs first, so the control has processed the message before any
            // subscriber sees it.
            base.WndProc(ref m);

            switch (m.Msg) {
                case WM_KEYDOWN:
                    // wParam holds only the virtual-key code, so the KeyEventArgs built here
                    // carries no modifier flags.
                    if (KeyDown != null) KeyDown(TargetControl, new KeyEventArgs(
                        (Keys)m.WParam.ToInt32()));
                    break;

                case WM_KEYUP:
                    if (KeyUp != null) KeyUp(TargetControl, new KeyEventArgs(
                        (Keys)m.WParam.ToInt32()));
                    break;

                case WM_LBUTTONDBLCLK:
                    // Double-click messages report a click count of 2 and button messages report
                    // 1. The wheel delta is always 0.
                    if (MouseDoubleClick != null) MouseDoubleClick(TargetControl, new MouseEventArgs(MouseButtons.Left,
                        2, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_LBUTTONDOWN:
                    if (MouseDown != null) MouseDown(TargetControl, new MouseEventArgs(MouseButtons.Left,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_LBUTTONUP:
                    if (MouseUp != null) MouseUp(TargetControl, new MouseEventArgs(MouseButtons.Left,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_MBUTTONDBLCLK:
                    if (MouseDoubleClick != null) MouseDoubleClick(TargetControl, new MouseEventArgs(MouseButtons.Middle,
                        2, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_MBUTTONDOWN:
                    if (MouseDown != null) MouseDown(TargetControl, new MouseEventArgs(MouseButtons.Middle,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_MBUTTONUP:
                    if (MouseUp != null) MouseUp(TargetControl, new MouseEventArgs(MouseButtons.Middle,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_MOUSEHOVER:
                    // Hover messages are forwarded without coordinates.
                    if (MouseHover != null) MouseHover(TargetControl, EventArgs.Empty);
                    break;

                case WM_MOUSEMOVE:
                    // The button state comes from Control.MouseButtons, the current global state,
                    // with a click count of 0.
                    if (MouseMove != null) MouseMove(TargetControl, new MouseEventArgs(Control.MouseButtons,
                        0, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_RBUTTONDBLCLK:
                    if (MouseDoubleClick != null) MouseDoubleClick(TargetControl, new MouseEventArgs(MouseButtons.Right,
                        2, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_RBUTTONDOWN:
                    if (MouseDown != null) MouseDown(TargetControl, new MouseEventArgs(MouseButtons.Right,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;

                case WM_RBUTTONUP:
                    if (MouseUp != null) MouseUp(TargetControl, new MouseEventArgs(MouseButtons.Right,
                        1, LoWord(m.LParam), HiWord(m.LParam), 0));
                    break;
            }

            // This is tested outside the switch because a case label needs a constant, and the id
            // is only known at run time. The first message through here triggers the registration.
            if (m.Msg == GetRegisteredMessage() && RegisteredMessage != null) {
                RegisteredMessage(TargetControl, EventArgs.Empty);
            }
        }
    }
}
