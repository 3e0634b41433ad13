// Stand-in written for this build: alerts, action sheets and prompts that Page.DisplayAlert/DisplayActionSheet/
// DisplayPromptAsync send to the platform are kept here until the console user taps one of their buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Headless
{
    /// <summary>
    /// Prompt options such as keyboard, placeholder and maximum length go unused here, so any typed
    /// text is accepted, unlike Xamarin.Forms on Android, where they shape the input field.
    /// </summary>
    public class Dialog
    {
        public string Title, Message;
        public List<string> Buttons = new List<string>();
        public Action<string> Choose;
        public Action<string> Type;

        public void Render(StringBuilder sb, List<Target> targets)
        {
            if (!string.IsNullOrEmpty(Title)) sb.AppendLine(Title);
            if (!string.IsNullOrEmpty(Message)) sb.AppendLine(Message);
            if (Type != null)
            {
                sb.AppendLine("input: _");
                targets.Add(new Target { Kind = "entry", Texts = { "input" }, Type = Type });
            }
            foreach (var b in Buttons)
            {
                var button = b;
                sb.AppendLine($"[{button}]");
                targets.Add(new Target { Kind = "button", Texts = { button }, Tap = () => Choose(button) });
            }
        }
    }

    public static class Dialogs
    {
        public static readonly List<Dialog> Pending = new List<Dialog>();

        public static void Init()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(Pending, Page.AlertSignalName, (page, a) =>
            {
                var d = new Dialog { Title = a.Title, Message = a.Message };
                if (a.Accept != null) d.Buttons.Add(a.Accept);
                if (a.Cancel != null) d.Buttons.Add(a.Cancel);
                d.Choose = b => { Pending.Remove(d); a.SetResult(a.Accept != null && b == a.Accept); };
                Pending.Add(d);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Pending, Page.ActionSheetSignalName, (page, a) =>
            {
                var d = new Dialog { Title = a.Title };
                d.Buttons.AddRange((a.Buttons ?? Enumerable.Empty<string>()).Where(x => x != null));
                if (a.Destruction != null) d.Buttons.Add(a.Destruction);
                if (a.Cancel != null) d.Buttons.Add(a.Cancel);
                d.Choose = b => { Pending.Remove(d); a.SetResult(b); };
                Pending.Add(d);
            });
            MessagingCenter.Subscribe<Page, PromptArguments>(Pending, Page.PromptSignalName, (page, a) =>
            {
                var d = new Dialog { Title = a.Title, Message = a.Message };
                string typed = a.InitialValue;
                d.Type = v => typed = v;
                d.Buttons.Add(a.Accept);
                d.Buttons.Add(a.Cancel);
                d.Choose = b => { Pending.Remove(d); a.SetResult(b == a.Accept ? typed : null); };
                Pending.Add(d);
            });
        }
    }
}
