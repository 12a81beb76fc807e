namespace MG400
{
    /// <summary>
    /// A notice with only an OK button.
    /// </summary>
    public class Title : Msgtitle
    {
        public Title(string msg)
            : base(msg, MainForm.CurrentLanList[13], false, false)
        {
        }
    }
}
