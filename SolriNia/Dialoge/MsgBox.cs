namespace SolriNia.Dialoge
{
    /// <summary>
    /// DordaRel MsgBox wrapper.
    /// </summary>
    public class MsgBox
    {
        /// <summary>
        /// DordaRel custom MsgBox function. Shows a custom dialog box The dialog supports confirmation from 'YES'/'NO'/'YES_ALL'/'NO_ALL' and the standartize input from 'OK'/'CANCEL'.
        /// </summary>
        /// <param name="message">The message includes '\n' for separating new lines.</param>
        /// <param name="title">The title of the message box.</param>
        /// <param name="type">The type of the message box.</param>
        public static MsgBoxResult Show(string message, string title, MsgBoxType type)
        {
            var myMsg = new CplYesNoAllMsgBox() { Text = title, Message = message };
            // The dialog's result is returned unchanged, and no mapping happens here.
            return myMsg.ShowDialog(); // open dialog 
        }
    }
}
