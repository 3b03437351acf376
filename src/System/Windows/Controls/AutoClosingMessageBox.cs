/*
 * Shows a message box and, if the user does not answer within a timeout, closes it by sending a
 * button command to the window found by its caption. The constructor works out a default answer
 * from the buttons and defaultResult, then starts a one-shot timer that carries the matching
 * button id. It then blocks in the supplied show method. When the timer fires, the box is looked
 * up through Win32Api and sent that command, so the show method returns. The static Show overloads
 * wrap MessageBox.Show, and Factory returns an object that repeats this with a fixed show method
 * and caption.
 */
using System.Windows;
using System.Windows.Controls.Extensions;
using System.Windows.Controls.Utils;

namespace System.Windows.Controls
{
    /// <summary>
    /// Dialog box that will automatically close itself after a predefined amount of time.
    /// </summary>
    public class AutoClosingMessageBox
    {
        /// <summary>
        /// Used both as the shown caption and to find the box window; a null caption becomes an
        /// empty string.
        /// </summary>
        private readonly string caption;
        /// <summary>
        /// First holds the timeout answer, then whatever the show method returns; only the latter
        /// reaches callers.
        /// </summary>
        private readonly MessageBoxResult result;

        private AutoClosingMessageBox(string caption, int timeout, Func<string, MessageBoxButton, MessageBoxResult> showMethod, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxResult defaultResult = MessageBoxResult.None)
        {
            this.caption = caption ?? string.Empty;
            this.result = buttons.ToDialogResult(defaultResult);

            // An infinite period makes the timer fire only once, timeout ms after the box opens. The button
            // id is computed here and passed as state. The timer is disposed as soon as showMethod
            // returns.
            using (var timer = new System.Threading.Timer(this.OnTimerElapsed, this.result.ToDialogButtonId(buttons), timeout, System.Threading.Timeout.Infinite))
            {
                // Blocks until the user or the timer closes the box, replacing the computed
                // default with the real answer.
                this.result = showMethod(this.caption, buttons);
            }
        }
        
        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread; state is the button id boxed in the
        /// constructor.
        /// </summary>
        private void OnTimerElapsed(object state)
        {
            this.CloseMessageBoxWindow((int)state);
        }

        private void CloseMessageBoxWindow(int dlgButtonId)
        {
            IntPtr windowHandle = Win32Api.FindMessageBox(this.caption);
            Win32Api.SendCommandToDlgButton(windowHandle, dlgButtonId);
        }

        public static MessageBoxResult Show(string text, string caption = null, int timeout = 5000, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxResult defaultResult = MessageBoxResult.None) => new AutoClosingMessageBox(caption, timeout, (capt, btns) => MessageBox.Show(text, capt, btns), buttons, defaultResult).result;

        public static MessageBoxResult Show(Window owner, string text, string caption = null, int timeout = 5000, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxResult defaultResult = MessageBoxResult.None) => new AutoClosingMessageBox(caption, timeout, (capt, btns) => MessageBox.Show(owner, text, capt, btns), buttons, defaultResult).result;

        public static IAutoClosingMessageBox Factory(Func<string, MessageBoxButton, MessageBoxResult> showMethod, string caption = null)
        {
            if (showMethod == null)
                throw new ArgumentNullException("showMethod");

            return new Impl(showMethod, caption);
        }

        public interface IAutoClosingMessageBox
        {
            MessageBoxResult Show(int timeout = 5000, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxResult defaultResult = MessageBoxResult.None);
        }

        private sealed class Impl : IAutoClosingMessageBox
        {
            private readonly Func<int, MessageBoxButton, MessageBoxResult, MessageBoxResult> getResult;

            internal Impl(Func<string, MessageBoxButton, MessageBoxResult> showMethod, string caption)
            {
                // Each call builds a new box, so one factory result can be shown again with other
                // timeouts and buttons.
                this.getResult = (timeout, buttons, defaultResult) => new AutoClosingMessageBox(caption, timeout, showMethod, buttons, defaultResult).result;
            }

            MessageBoxResult IAutoClosingMessageBox.Show(int timeout, MessageBoxButton buttons, MessageBoxResult defaultResult) => this.getResult(timeout, buttons, defaultResult);
        }
    }
}
