// Stand-in for the PI ProcessBook Support Tool's ErrorDialog (its plug-in interface library):
// a window that lists the errors of a run under the tool's name.
using System.Collections.Generic;
using System.Windows.Forms;

namespace OSIsoft.PBSupportToolInterfaces
{
    public class ErrorDialog : Form
    {
        public ErrorDialog(string title, List<string> errors)
        {
            ListBox list = new ListBox();
            list.Name = "ErrorList";
            list.Dock = DockStyle.Fill;
            list.HorizontalScrollbar = true;
            list.Items.AddRange(errors.ToArray());

            Button ok = new Button();
            ok.Text = "OK";
            ok.Dock = DockStyle.Bottom;
            ok.DialogResult = DialogResult.OK;

            this.Text = title;
            this.AcceptButton = ok;
            this.Controls.Add(list);
            this.Controls.Add(ok);
        } // ErrorDialog
    } // class ErrorDialog
} // namespace OSIsoft.PBSupportToolInterfaces
