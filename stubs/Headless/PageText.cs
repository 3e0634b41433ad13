// Stand-in written for this build: shows the current Xamarin.Forms page (and popups/dialogs on top) as text, and
// collects what can be tapped, long-pressed or typed into, so the console Host can drive the app without a screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;

namespace Headless
{
    /// <summary>Something on the screen that input can reach: its texts, its depth and what tap/long/type do.</summary>
    public class Target
    {
        public string Kind;
        public List<string> Texts = new List<string>();
        public int Depth;
        public Action Tap;
        public Action Long;
        public Action<string> Type;
    }

    public static class PageText
    {
        /// <summary>Attached long-press properties (command, parameter) the app's own effects define; the Host adds them.</summary>
        public static readonly List<(BindableProperty Command, BindableProperty Parameter)> LongPressProperties = new();

        static readonly ConditionalWeakTable<ItemsView, Realized> RealizedItems = new();

        class Realized { public List<object> Items = new(); public List<View> Views = new(); }

        public static List<Target> Targets { get; private set; } = new List<Target>();

        /// <summary>Set by a host: the page another screen (an activity of its own) shows, or null for the app's.</summary>
        public static Func<Page> Screen { get; set; }

        /// <summary>The page the user sees: main page, modal on top, through navigation and tabbed pages.</summary>
        public static Page CurrentRoot()
        {
            var main = Screen?.Invoke() ?? Application.Current?.MainPage;
            if (main == null) return null;
            return main.Navigation.ModalStack.LastOrDefault() ?? main;
        }

        public static string Render()
        {
            var sb = new StringBuilder();
            var targets = new List<Target>();
            LastLabel = null;
            var root = CurrentRoot();
            if (root == null) sb.AppendLine("(no page)");
            else RenderPage(root, sb, targets, 0);

            foreach (var popup in Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack)
            {
                sb.AppendLine($"---- popup {popup.GetType().Name} ----");
                var before = targets.Count;
                RenderPage(popup, sb, targets, 0);
                // A popup covers the page: only its own targets stay reachable.
                targets.RemoveRange(0, before);
            }

            foreach (var dialog in Dialogs.Pending)
            {
                sb.AppendLine("---- dialog ----");
                targets.Clear();
                dialog.Render(sb, targets);
            }
            Targets = targets;
            Appear();
            return sb.ToString();
        }

        static HashSet<Page> _shown = new HashSet<Page>(), _showing = new HashSet<Page>();

        // As a renderer does: pages that left the screen disappear, pages that came on it appear.
        static void Appear()
        {
            foreach (var page in _shown.Where(p => !_showing.Contains(p)).ToList()) page.SendDisappearing();
            foreach (var page in _showing) page.SendAppearing();
            (_shown, _showing) = (_showing, _shown);
            _showing.Clear();
        }

        static void RenderPage(Page page, StringBuilder sb, List<Target> targets, int depth)
        {
            page.IsPlatformEnabled = true; // shown, as a renderer would: alerts asked for before now come up
            if (!(page is Rg.Plugins.Popup.Pages.PopupPage)) _showing.Add(page);
            switch (page)
            {
                case NavigationPage nav:
                    if (nav.CurrentPage != null) RenderPage(nav.CurrentPage, sb, targets, depth);
                    return;
                case TabbedPage tabbed:
                    if (!string.IsNullOrEmpty(tabbed.Title)) sb.AppendLine($"== {tabbed.Title} ==");
                    sb.AppendLine("tabs: " + string.Join("  ", tabbed.Children.Select(c => ReferenceEquals(c, tabbed.CurrentPage) ? $"[{Title(c)}]*" : $"[{Title(c)}]")));
                    foreach (var child in tabbed.Children)
                    {
                        var c = child;
                        targets.Add(new Target { Kind = "tab", Texts = { Title(c), c.GetType().Name }, Depth = depth, Tap = () => tabbed.CurrentPage = c });
                    }
                    Toolbar(tabbed, sb, targets, depth);
                    if (tabbed.CurrentPage != null) RenderPage(tabbed.CurrentPage, sb, targets, depth + 1);
                    return;
                case FlyoutPage flyout:
                    if (flyout.Detail != null) RenderPage(flyout.Detail, sb, targets, depth);
                    return;
            }
            sb.AppendLine($"== {Title(page)} ({page.GetType().Name}) ==");
            Toolbar(page, sb, targets, depth);
            if (page is ContentPage cp && cp.Content != null) Walk(cp.Content, sb, targets, depth + 1, 1);
        }

        static string Title(Page p) => string.IsNullOrEmpty(p.Title) ? p.GetType().Name : p.Title;

        static void Toolbar(Page page, StringBuilder sb, List<Target> targets, int depth)
        {
            foreach (var item in page.ToolbarItems)
            {
                var i = item;
                sb.AppendLine($"toolbar: [{i.Text}]");
                targets.Add(new Target { Kind = "toolbar", Texts = { i.Text }, Depth = depth, Tap = () => ((IMenuItemController)i).Activate() });
            }
        }

        static void Line(StringBuilder sb, int indent, string text) => sb.Append(' ', indent * 2).AppendLine(text);

        static string FieldName(VisualElement e, string placeholder, int index) =>
            !string.IsNullOrEmpty(e.AutomationId) ? e.AutomationId
            : !string.IsNullOrEmpty(e.StyleId) ? e.StyleId
            : !string.IsNullOrEmpty(placeholder) ? placeholder
            : LastLabel ?? "field" + index; // else the text written last before it

        static string LastLabel;

        /// <summary>Walks one view: writes its line(s), adds its targets, then goes into its children.</summary>
        static void Walk(Element element, StringBuilder sb, List<Target> targets, int depth, int indent)
        {
            if (element is VisualElement ve && !ve.IsVisible) return;
            var first = targets.Count;
            Target own = null;

            switch (element)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrWhiteSpace(text)) { LastLabel = text; Line(sb, indent, label.Opacity < 1 ? text + " (dimmed)" : text); own = new Target { Kind = "label", Texts = { text } }; }
                    // A tappable span (a link in a text) is a target of its own.
                    foreach (var span in label.FormattedText?.Spans.Where(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) ?? Enumerable.Empty<Span>())
                        targets.Add(new Target { Kind = "link", Texts = { span.Text?.Trim() }, Depth = depth + 1, Tap = () => span.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(label) });
                    break;
                case Button button:
                    Line(sb, indent, $"[{button.Text}]");
                    own = new Target { Kind = "button", Texts = { button.Text, $"{LastLabel} {button.Text}".Trim() }, Tap = () => button.SendClicked() }; // also by the text before it
                    break;
                case ImageButton ib:
                    var name = ib.AutomationId ?? ib.StyleId ?? SourceName(ib.Source) ?? "image button";
                    Line(sb, indent, $"[{name}]");
                    own = new Target { Kind = "button", Texts = { name }, Tap = () => ib.SendClicked() };
                    break;
                case Entry entry:
                    var en = FieldName(entry, entry.Placeholder, targets.Count);
                    Line(sb, indent, $"{en}: {(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? "****" : entry.Text)}_");
                    // The whole value is assigned at once, so TextChanged fires once with the full
                    // text rather than once per keystroke as a device keyboard would produce;
                    // Completed then follows, as if the return key had been pressed.
                    own = new Target { Kind = "entry", Texts = { en }, Type = v => { Focus(entry, true); entry.Text = v; entry.SendCompleted(); Focus(entry, false); } };
                    break;
                case Editor editor:
                    var edn = FieldName(editor, editor.Placeholder, targets.Count);
                    Line(sb, indent, $"{edn}: {editor.Text}_");
                    own = new Target { Kind = "entry", Texts = { edn }, Type = v => { editor.Text = v; editor.SendCompleted(); } };
                    break;
                case SearchBar search:
                    var sn = FieldName(search, search.Placeholder, targets.Count);
                    Line(sb, indent, $"{sn}: {search.Text}_");
                    own = new Target { Kind = "entry", Texts = { sn }, Type = v => { search.Text = v; search.OnSearchButtonPressed(); } };
                    break;
                case Switch sw:
                    var swn = FieldName(sw, LabelBefore(targets), targets.Count);
                    Line(sb, indent, $"switch {swn}: {(sw.IsToggled ? "on" : "off")}");
                    own = new Target { Kind = "switch", Texts = { swn }, Tap = () => sw.IsToggled = !sw.IsToggled };
                    break;
                case Slider slider:
                    var sln = FieldName(slider, null, targets.Count);
                    Line(sb, indent, $"slider {sln}: {slider.Value} ({slider.Minimum}..{slider.Maximum})");
                    // The value is set directly from the typed number, so DragStarted and
                    // DragCompleted, which a finger drag on the device raises, never fire here.
                    own = new Target { Kind = "entry", Texts = { sln }, Type = v => slider.Value = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture) };
                    break;
                case CheckBox cb:
                    var cbn = FieldName(cb, LabelBefore(targets), targets.Count);
                    Line(sb, indent, $"check {cbn}: {(cb.IsChecked ? "on" : "off")}");
                    own = new Target { Kind = "switch", Texts = { cbn }, Tap = () => cb.IsChecked = !cb.IsChecked };
                    break;
                case ActivityIndicator ai:
                    if (ai.IsRunning) Line(sb, indent, "(busy)");
                    break;
                case View view when CommandOf(view) is ICommand command:
                    // A custom control with its own Command (drawn controls): tapping runs the command.
                    var label2 = view.GetType().GetProperty("Text")?.GetValue(view) as string ?? SourceName(view.GetType().GetProperty("Icon")?.GetValue(view) as ImageSource) ?? view.AutomationId ?? view.StyleId ?? view.GetType().Name;
                    Line(sb, indent, $"[{label2}]");
                    var parameter = view.GetType().GetProperty("CommandParameter")?.GetValue(view);
                    own = new Target { Kind = "button", Texts = { label2 }, Tap = () => { if (command.CanExecute(parameter)) command.Execute(parameter); } };
                    break;
            }
            if (own != null) { own.Depth = depth; targets.Add(own); }

            switch (element)
            {
                case ListView list: WalkListView(list, sb, targets, depth, indent); break;
                case ItemsView items: WalkItemsView(items, sb, targets, depth, indent); break;
                default:
                    foreach (var child in Children(element)) Walk(child, sb, targets, depth + 1, indent + (element is Layout ? 0 : 1));
                    break;
            }

            // Gesture and long-press targets cover everything written inside this element.
            if (element is View v)
            {
                var texts = targets.Skip(first).SelectMany(t => t.Texts).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                var tap = v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                var longCmd = LongPressProperties.Select(p => (Cmd: v.GetValue(p.Command) as ICommand, Par: p.Parameter == null ? null : v.GetValue(p.Parameter))).FirstOrDefault(p => p.Cmd != null);
                if (tap != null || longCmd.Cmd != null)
                {
                    if (own != null) { if (tap != null && own.Tap == null) own.Tap = () => tap.SendTapped(v); }
                    else
                    {
                        own = new Target { Kind = "tappable", Texts = texts, Depth = depth };
                        if (tap != null) own.Tap = () => tap.SendTapped(v);
                        targets.Add(own);
                    }
                    if (longCmd.Cmd != null) own.Long = () => { if (longCmd.Cmd.CanExecute(longCmd.Par)) longCmd.Cmd.Execute(longCmd.Par); };
                    if (texts.Count == 0 && own.Texts.Count == 0) own.Texts.Add(v.AutomationId ?? v.StyleId ?? v.GetType().Name);
                }
            }
        }

        /// <summary>Typing goes into a focused field; the user then leaves it (Focused/Unfocused are raised).</summary>
        static void Focus(VisualElement e, bool on) => ((IVisualElementController)e).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, on);

        /// <summary>A switch or check box is named by the label written just before it, if any.</summary>
        static string LabelBefore(List<Target> targets) => targets.Count > 0 && targets[^1].Kind == "label" ? targets[^1].Texts[0] : null;

        static string SourceName(ImageSource s) => s switch
        {
            FileImageSource f => f.File,
            FontImageSource f => f.Glyph != null && f.Glyph.Any(c => c >= '\uE000' && c <= '\uF8FF') ? string.Concat(f.Glyph.Select(c => $"U+{(int)c:X4}")) : f.Glyph, // icon-font glyphs have no printable form
            _ => null
        };

        static ICommand CommandOf(View view)
        {
            var field = view.GetType().GetField("CommandProperty", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            return field?.GetValue(null) is BindableProperty p ? view.GetValue(p) as ICommand : null;
        }

        static IEnumerable<Element> Children(Element element) => ((IElementController)element).LogicalChildren;

        static void WalkListView(ListView list, StringBuilder sb, List<Target> targets, int depth, int indent)
        {
            var cells = list.TemplatedItems.ToList();
            Line(sb, indent, $"list ({cells.Count}):");
            for (int i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                var index = i;
                var first = targets.Count;
                var itemSb = new StringBuilder();
                switch (cell)
                {
                    case TextCell tc: Line(itemSb, indent + 1, $"- {tc.Text} {tc.Detail}"); targets.Add(new Target { Texts = { tc.Text }, Depth = depth + 1 }); break;
                    case SwitchCell swc: Line(itemSb, indent + 1, $"- {swc.Text}: {(swc.On ? "on" : "off")}"); targets.Add(new Target { Kind = "switch", Texts = { swc.Text }, Depth = depth + 1, Tap = () => swc.On = !swc.On }); break;
                    case ViewCell vc when vc.View != null: Line(itemSb, indent + 1, "-"); Walk(vc.View, itemSb, targets, depth + 2, indent + 2); break;
                }
                sb.Append(itemSb);
                var texts = targets.Skip(first).SelectMany(t => t.Texts).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                targets.Add(new Target { Kind = "item", Texts = texts, Depth = depth + 1, Tap = () => list.NotifyRowTapped(index, cell) });
            }
        }

        /// <summary>Without a renderer no item views exist: build them from the template and keep them while the items stay.</summary>
        static List<View> Realize(ItemsView items)
        {
            // A platform CollectionView creates views only for items scrolled into view and
            // recycles them, whereas this builds a view for every item in the source and keeps
            // each one as long as its item is still present.
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var realized = RealizedItems.GetOrCreateValue(items);
            if (realized.Items.SequenceEqual(source)) return realized.Views;
            var views = new List<View>();
            foreach (var item in source)
            {
                var index = realized.Items.IndexOf(item);
                if (index >= 0) { views.Add(realized.Views[index]); continue; }
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item; // the item first, as the platform's item holders do
                view.Parent = items;
                views.Add(view);
            }
            realized.Items = source;
            realized.Views = views;
            return views;
        }

        /// <summary>A view the items view shows besides its items (header, empty view): it takes the items view's binding context.</summary>
        static void Attached(View view, ItemsView items, StringBuilder sb, List<Target> targets, int depth, int indent)
        {
            if (view.Parent == null) view.Parent = items;
            view.BindingContext = items.BindingContext;
            Walk(view, sb, targets, depth + 1, indent + 1);
        }

        static void WalkItemsView(ItemsView items, StringBuilder sb, List<Target> targets, int depth, int indent)
        {
            var views = Realize(items);
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var position = items is CarouselView carousel ? carousel.Position : -1;
            if (items is StructuredItemsView { Header: View header }) Attached(header, items, sb, targets, depth, indent);
            Line(sb, indent, $"{items.GetType().Name} ({views.Count}){(position >= 0 && views.Count > 0 ? $", showing {position + 1}" : "")}:");
            if (views.Count == 0 && items.EmptyView != null)
            {
                if (items.EmptyView is View empty) Attached(empty, items, sb, targets, depth, indent);
                else Line(sb, indent + 1, items.EmptyView.ToString());
            }
            for (int i = 0; i < views.Count; i++)
            {
                var item = source[i];
                var first = targets.Count;
                Line(sb, indent + 1, position == i ? "-*" : "-");
                Walk(views[i], sb, targets, depth + 2, indent + 2);
                if (items is CarouselView cv)
                {
                    var texts = targets.Skip(first).SelectMany(t => t.Texts).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                    var index = i;
                    // On a device a carousel changes position by swiping, which also raises
                    // Scrolled events; here tapping an item sets Position directly, and no scroll
                    // happens in between.
                    targets.Add(new Target { Kind = "item", Texts = texts, Depth = depth + 1, Tap = () => cv.Position = index });
                }
                else if (items is SelectableItemsView sel && sel.SelectionMode != SelectionMode.None)
                {
                    var texts = targets.Skip(first).SelectMany(t => t.Texts).Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
                    // Selection is assigned directly, so the visual tap feedback and scrolling a
                    // device list shows do not occur; only the SelectedItem change and its events
                    // remain.
                    targets.Add(new Target { Kind = "item", Texts = texts, Depth = depth + 1, Tap = () => sel.SelectedItem = item });
                }
            }
        }
    }
}
