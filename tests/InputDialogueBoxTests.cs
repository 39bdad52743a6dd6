/*
 * Tests the key dialogue in two ways. One test drives the box directly: the submit button must
 * follow whether the field holds non-blank text, and a submitted key must come back trimmed. The
 * other runs the real main window under Application.Run with a wrong key, expecting a box
 * captioned Wrong Details and an empty terminal. ShowDialog and Application.Run block this thread,
 * so Helpers.WithUser's timer does the typing and clicking once each window becomes visible.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace InteractU.Tests
{
    public class InputDialogueBoxTests
    {
        [Fact]
        public void SubmitFollowsTheFieldAndHandsBackTheTrimmedKey()
        {
            InputDialogueBox dialogue = new InputDialogueBox("title", "message");
            TextBox input = Helpers.Field<TextBox>(dialogue, "textBoxInput");
            Button submit = Helpers.Field<Button>(dialogue, "btnOkay");
            // Submit starts disabled; whitespace alone keeps it disabled, one non-blank character
            // enables it, and clearing the field disables it again.
            Assert.False(submit.Enabled);
            input.Text = "   ";
            Assert.False(submit.Enabled);
            input.Text = " k";
            Assert.True(submit.Enabled);
            input.Text = "";
            Assert.False(submit.Enabled);

            DialogResult result = DialogResult.None;
            // ShowDialog blocks here, so the entry and click come from WithUser's timer; "  a key
            // " is expected back in resultText as "a key".
            Helpers.WithUser(form =>
            {
                input.Text = "  a key ";
                submit.PerformClick();
            }, () => result = dialogue.ShowDialog());

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("a key", dialogue.resultText);
        }

        [Fact]
        public void AWrongKeyIsRefusedAndTheProgramExits()
        {
            MainForm main = new MainForm();
            // The main window's load asks for the key; the dialogue gets a wrong one, and any
            // other window but the main one, such as the refusal box, is closed so Application.Run
            // can return.
            List<string> windows = Helpers.WithUser(form =>
            {
                if (form is InputDialogueBox)
                {
                    Helpers.Field<TextBox>(form, "textBoxInput").Text = "wrong key";
                    Helpers.Field<Button>(form, "btnOkay").PerformClick();
                }
                else if (form != main)
                {
                    form.Close();
                }
            }, () => Application.Run(main));

            Assert.Contains("Wrong Details", windows);
            // An empty terminal shows nothing after the key check was logged.
            Assert.Equal("", Helpers.Log(main));
        }
    }
}
