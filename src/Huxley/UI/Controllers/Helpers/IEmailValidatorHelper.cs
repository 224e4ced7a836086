using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.UI.Controllers.Helpers
{
    /// <summary>
    /// Checks the email address and subject editors of an email view and shows their blinkies.
    /// </summary>
    public interface IEmailValidatorHelper
    {
        /// <summary>
        /// Selects each item in turn (so the editors show it) and checks the editors; stops at
        /// the first invalid item, leaving it selected.
        /// </summary>
        bool ValidateCheckedItems<T>(IEnumerable<T> checkedItems, Action<T> selectItem);

        bool IsEmailValidAndSetBlinky(object emailTextBox);

        bool IsSubjectValidAndSetBlinky(object subjectTextBox);
    }
}
