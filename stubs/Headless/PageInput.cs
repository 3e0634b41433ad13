// Stand-in written for this build: the console user's input (tap, long, type, back) applied to what PageText found
// on the screen, the way a touch screen and the Android back button would.
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Xamarin.Forms;

namespace Headless
{
    public static class PageInput
    {
        /// <summary>The best target for a text: exact match before prefix before contains; the deepest wins a tie.
        /// TEXT#N takes the N-th of the equally good ones in screen order (for buttons alike, e.g. three [⎘]).</summary>
        public static Target Find(string text, Func<Target, bool> can)
        {
            if (Application.Current != null) PageText.Render();
            var candidates = PageText.Targets.Where(can).ToList();
            var hash = text.LastIndexOf('#');
            if (hash > 0 && int.TryParse(text.Substring(hash + 1), out var nth) && nth > 0)
            {
                text = text.Substring(0, hash);
                var same = candidates.Where(c => c.Texts.Any(t => string.Equals(t, text, StringComparison.OrdinalIgnoreCase))).ToList();
                return nth <= same.Count ? same[nth - 1] : null;
            }
            foreach (var match in new Func<string, bool>[]
            {
                t => string.Equals(t, text, StringComparison.OrdinalIgnoreCase),
                t => t.StartsWith(text, StringComparison.OrdinalIgnoreCase),
                t => t.Contains(text, StringComparison.OrdinalIgnoreCase)
            })
            {
                var found = candidates.Where(c => c.Texts.Any(t => t != null && match(t))).OrderByDescending(c => c.Depth).FirstOrDefault();
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Runs one command line; returns a message when nothing was done.</summary>
        public static async Task<string> Run(string line)
        {
            line = line.Trim();
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb.ToLowerInvariant())
            {
                case "tap":
                    var t = Find(rest, x => x.Tap != null);
                    if (t == null) return $"nothing to tap named '{rest}'";
                    t.Tap();
                    return null;
                case "long":
                    var l = Find(rest, x => x.Long != null);
                    if (l == null) return $"nothing to long-press named '{rest}'";
                    l.Long();
                    return null;
                case "type":
                    // The field name may have spaces: the longest field name the line starts with is taken.
                    PageText.Render();
                    var field = PageText.Targets.Where(x => x.Type != null)
                        .SelectMany(x => x.Texts.Select(n => (Target: x, Name: n)))
                        .Where(x => rest.StartsWith(x.Name + " ", StringComparison.OrdinalIgnoreCase) || string.Equals(rest, x.Name, StringComparison.OrdinalIgnoreCase))
                        .OrderByDescending(x => x.Name.Length).FirstOrDefault();
                    if (field.Target == null)
                    {
                        var sp = rest.IndexOf(' ');
                        var name = sp < 0 ? rest : rest.Substring(0, sp);
                        var f = Find(name, x => x.Type != null);
                        if (f == null) return $"no field named '{name}'";
                        f.Type(sp < 0 ? "" : rest.Substring(sp + 1));
                        return null;
                    }
                    field.Target.Type(rest.Length > field.Name.Length ? rest.Substring(field.Name.Length + 1) : "");
                    return null;
                case "back":
                    return await Back();
                default:
                    return $"unknown command '{verb}' (tap TEXT, long TEXT, type FIELD VALUE, back, quit)";
            }
        }

        /// <summary>The Android back button: a dialog or popup first, then the page's own handler, then the navigation service.</summary>
        public static async Task<string> Back()
        {
            var dialog = Dialogs.Pending.LastOrDefault();
            if (dialog != null) { dialog.Choose(dialog.Buttons.LastOrDefault()); return null; }
            if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0)
            {
                Rg.Plugins.Popup.Popup.SendBackPressed();
                return null;
            }
            var page = Leaf(PageText.CurrentRoot());
            if (page == null) return "no page";
            if (!(page.Parent is Application) && page.SendBackButtonPressed()) return null;
            var result = await PageNavigationService.GetNavigationService(page).GoBackAsync(null);
            return result.Success ? null : "back: " + result.Exception?.Message;
        }

        static Page Leaf(Page page) => page switch
        {
            NavigationPage n => Leaf(n.CurrentPage),
            TabbedPage t => t.CurrentPage == null ? t : Leaf(t.CurrentPage),
            FlyoutPage f => Leaf(f.Detail),
            _ => page
        };
    }
}
