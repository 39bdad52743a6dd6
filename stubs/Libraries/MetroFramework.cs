// Stand-in for the MetroFramework library (MetroForm, MetroMessageBox), which no registry here
// serves: only the members that InteractU calls, on plain Windows Forms.
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        /// <summary>
        /// False keeps the window at its size; true lets the user resize it.
        /// </summary>
        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }
    }
}

namespace MetroFramework
{
    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, message, title, buttons, icon);
        }
    }
}
