/*
 * Checks the email address and subject text boxes of an email view and marks each one with a
 * blinky through IBindableControl. Each single-box check remembers its box. ValidateCheckedItems
 * then checks those same boxes again for each item after selectItem has loaded it. A box that no
 * single check has seen yet is treated as valid there, so at least one single check must come
 * before the list check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.UI.Controls;
using VALNEVIK.Huxley.UI.Forms.Utilities;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    /// <summary>
    /// Remembers the last email and subject editors it checked, so that checking the items can
    /// check the editors again for each one.
    /// </summary>
    public class EmailValidatorHelper : IEmailValidatorHelper
    {
        /// <summary>
        /// Stays null until IsEmailValidAndSetBlinky first runs; until then ValidateCheckedItems
        /// counts the address as valid.
        /// </summary>
        private object _emailTextBox;
        private object _subjectTextBox;

        public bool ValidateCheckedItems<T>(IEnumerable<T> checkedItems, Action<T> selectItem)
        {
            // An empty list checks nothing and returns true.
            foreach (var item in checkedItems)
            {
                selectItem(item);
                // The remembered box is read again after selectItem, so by this point it has to
                // show the selected item.
                var emailValid = _emailTextBox == null || IsEmailValidAndSetBlinky(_emailTextBox);
                var subjectValid = _subjectTextBox == null || IsSubjectValidAndSetBlinky(_subjectTextBox);
                if (!emailValid || !subjectValid)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsEmailValidAndSetBlinky(object emailTextBox)
        {
            _emailTextBox = emailTextBox;
            // The argument has to be a Control, or this cast throws.
            var text = ((Control)emailTextBox).Text;
            // Blank or whitespace-only text gets its own message before the address check runs.
            // Valid text gives a null message, which clears the blinky.
            var message = string.IsNullOrWhiteSpace(text) ? "Enter the employee's email address."
                : EmailUtility.IsValidEmailAddressList(text) ? null : "The email address is not valid.";
            return ShowBlinky(emailTextBox, message);
        }

        public bool IsSubjectValidAndSetBlinky(object subjectTextBox)
        {
            _subjectTextBox = subjectTextBox;
            return ShowBlinky(subjectTextBox, string.IsNullOrWhiteSpace(((Control)subjectTextBox).Text) ? "Enter a subject for the email." : null);
        }

        private static bool ShowBlinky(object textBox, string message)
        {
            // A box that is not an IBindableControl shows no blinky, but the result still passes
            // or fails.
            var bindable = textBox as IBindableControl;
            if (message == null)
            {
                bindable?.ClearBlinky();
                return true;
            }
            bindable?.SetBlinkyMessage(message, Severity.Error);
            return false;
        }
    }
}
