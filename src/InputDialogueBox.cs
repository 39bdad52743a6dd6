/*
 * Modal prompt that hands back the trimmed entered text through resultText when Submit is clicked;
 * Submit stays disabled until the box holds a non-whitespace character.
 */
using MetroFramework.Forms;
using System;

namespace InteractU
{
    public partial class InputDialogueBox : MetroForm
    {
        /// <summary>
        /// Set only in btnOkay_Click, so it stays null when the dialog is cancelled.
        /// </summary>
        public string resultText { get; private set; }

        public InputDialogueBox(String title, String message)
        {
            InitializeComponent();
            this.Text = title;
            lblMessage.Text = message;
        }

        public InputDialogueBox()
        {
            InitializeComponent();
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            this.resultText = this.textBoxInput.Text.Trim();
            Console.WriteLine("....");
        }

        private void textBoxInput_TextChanged(object sender, EventArgs e)
        {
            if (textBoxInput.Text.Trim().Length > 0)
            {
                this.btnOkay.Enabled = true;
            }
            else
            {
                this.btnOkay.Enabled = false;
            }
        }
    }
}
