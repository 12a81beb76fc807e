/*
 * Dialog for renaming a macro: the text box starts with the item's title, and closing with OK
 * copies the trimmed text to nametext.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace MG400
{
    /// <summary>
    /// Asks for a macro's new name; on OK the name is in nametext.
    /// </summary>
    public class ChangeMacroName : Msgtitle
    {
        public string nametext = string.Empty;

        private TextBox txtName;

        public ChangeMacroName(ListBoxItem item)
            : base(MainForm.CurrentLanList[11], MainForm.CurrentLanList[10])
        {
            this.txtName = new TextBox();
            this.txtName.Location = new Point(71, 98);
            // Typing is limited to 14 characters; the title assigned below is not cut.
            this.txtName.MaxLength = 14;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 21);
            this.txtName.Text = item.Title;
            this.Controls.Add(this.txtName);
            this.txtName.BringToFront();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any other result leaves nametext empty.
            if (this.DialogResult == DialogResult.OK) nametext = this.txtName.Text.Trim();
            base.OnFormClosing(e);
        }
    }
}
