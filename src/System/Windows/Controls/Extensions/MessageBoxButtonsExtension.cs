/*
 * Maps a box's buttons and a requested default to the answer a timed-out box should give, then
 * maps that answer to the numeric button id sent to the dialog.
 */
namespace System.Windows.Controls.Extensions
{
    internal static class MessageBoxButtonsExtension
    {
        /// <summary>
        /// A defaultResult that is not one of the box's buttons falls back to OK or Yes: YesNo with
        /// Cancel gives Yes, while YesNo with No keeps No. Button values outside the switch return
        /// defaultResult unchanged.
        /// </summary>
        public static MessageBoxResult ToDialogResult(this MessageBoxButton buttons, MessageBoxResult defaultResult)
        {
            switch (buttons)
            {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;

                case MessageBoxButton.OKCancel:
                    if (defaultResult == MessageBoxResult.Cancel)
                        return defaultResult;
                    return MessageBoxResult.OK;

                case MessageBoxButton.YesNo:
                    if (defaultResult == MessageBoxResult.No)
                        return defaultResult;
                    return MessageBoxResult.Yes;

                case MessageBoxButton.YesNoCancel:
                    if (defaultResult == MessageBoxResult.No || defaultResult == MessageBoxResult.Cancel)
                        return defaultResult;
                    return MessageBoxResult.Yes;
            }

            return defaultResult;
        }

        public static int ToDialogButtonId(this MessageBoxResult result, MessageBoxButton buttons)
        {
            // A box with only an OK button is closed through the cancel command.
            if (buttons == MessageBoxButton.OK)
                return (int)MessageBoxResult.Cancel;

            // The enum's numeric value itself is sent as the button id.
            return (int)result;
        }
    }
}
