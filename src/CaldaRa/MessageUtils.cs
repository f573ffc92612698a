/*
 * Shows messages in a modal ScanCompleteForm owned by Program.MainForm, passing resource codes
 * such as "MainFormTitle" or "Error" instead of literal text. Each call creates its own form and
 * disposes it once the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace CaldaRa
{
    public static class MessageUtils
    {
        public static void ShowTextMessage(string messageCode)
        {
            ShowTextMessage(messageCode, "MainFormTitle", String.Empty);
        }

        public static void ShowTextMessage(string messageCode, string headerCode, string linkCode)
        {
            using (ScanCompleteForm scanCompleteForm = new ScanCompleteForm())
            {
                scanCompleteForm.HeaderCode = headerCode;
                scanCompleteForm.MessageCode = messageCode;
                scanCompleteForm.LinkTextCode = linkCode;
                // ShowDialog blocks until the user closes the form.
                scanCompleteForm.ShowDialog(Program.MainForm);
            }
        }

        public static void ShowErrorMessage(string messageCode)
        {
            ShowTextMessage(messageCode, "Error", String.Empty);
        }

        public static void ShowTextMessage(string messageCode, string headerCode)
        {
            ShowTextMessage(messageCode, headerCode, String.Empty);
        }

        internal static DialogResult ShowQuestionMessage(string messageCode)
        {
            using (ScanCompleteForm scanCompleteForm = new ScanCompleteForm())
            {
                scanCompleteForm.HeaderCode = "MainFormTitle";
                scanCompleteForm.MessageCode = messageCode;
                scanCompleteForm.Buttons = MessageBoxButtons.YesNo;
                scanCompleteForm.ShowDialog(Program.MainForm);
                // DialogResult is read inside the using block, before the form is disposed, so the
                // caller gets the button the user chose.
                return scanCompleteForm.DialogResult;
            }
        }
    }
}
