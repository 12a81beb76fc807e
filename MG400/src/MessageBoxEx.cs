namespace MG400
{
    /// <summary>
    /// Tells whether a setting reached the mouse.
    /// </summary>
    public class MessageBoxEx : Msgtitle
    {
        public MessageBoxEx(bool sent)
            : base(MainForm.CurrentLanList[sent ? 7 : 8], MainForm.CurrentLanList[13], false, false)
        {
        }
    }
}
