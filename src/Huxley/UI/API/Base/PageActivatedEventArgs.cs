/*
 * Event data for a wizard page becoming active; it carries nothing.
 */
using System;

namespace VALNEVIK.Huxley.UI.API.Base
{
    public class PageActivatedEventArgs : EventArgs
    {
    }
}
