/*
 * Carries the settings for a simple add/edit popup: a plain or formatted title, the entry's
 * starting text and placeholder, a validation message, any attached value and an async callback.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;

using XamBasePacket.Bases;

namespace QuadeMex.Views.Popups
{
    public class SimpleAddEditOptions
    {
        public string Title { get; set; }


        public FormattedString FormattedTitle { get; set; }


        public string EntryText { get; set; }

        public string EntryPlaceholder { get; set; }

        public string RequiredValidationMessage { get; set; } = "Field is required";

        public object Value { get; set; }

        /// <summary>
        /// Takes a string and returns an awaitable Response; it stays null unless the caller
        /// assigns it.
        /// </summary>
        public Func<string, Task<Response>> TaskCallback { get; set; }
    }
}
