// Stand-in for ReactiveUI.Events.WPF: the Events() extensions and the event observables the PowerPoint task pane's WPF
// views in 001 use (SizeChanged, MouseUp, Click, RequestNavigate).
using System.Reactive.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;

namespace System.Windows
{
    public static class EventsMixin
    {
        public static FrameworkElementEvents Events(this FrameworkElement item) => new FrameworkElementEvents(item);

        public static ButtonBaseEvents Events(this ButtonBase item) => new ButtonBaseEvents(item);

        public static HyperlinkEvents Events(this Hyperlink item) => new HyperlinkEvents(item);
    }

    /// <summary>
    /// Only SizeChanged and MouseUp are offered here, where ReactiveUI's generated
    /// FrameworkElementEvents exposes an observable for every event of the element.
    /// </summary>
    public class FrameworkElementEvents
    {
        private readonly FrameworkElement data;

        public FrameworkElementEvents(FrameworkElement data) => this.data = data;

        public IObservable<SizeChangedEventArgs> SizeChanged => Observable.FromEvent<SizeChangedEventHandler, SizeChangedEventArgs>(
            h => (s, e) => h(e), h => data.SizeChanged += h, h => data.SizeChanged -= h);

        public IObservable<MouseButtonEventArgs> MouseUp => Observable.FromEvent<MouseButtonEventHandler, MouseButtonEventArgs>(
            h => (s, e) => h(e), h => data.MouseUp += h, h => data.MouseUp -= h);
    }

    public class ButtonBaseEvents : FrameworkElementEvents
    {
        private readonly ButtonBase data;

        public ButtonBaseEvents(ButtonBase data) : base(data) => this.data = data;

        public IObservable<RoutedEventArgs> Click => Observable.FromEvent<RoutedEventHandler, RoutedEventArgs>(
            h => (s, e) => h(e), h => data.Click += h, h => data.Click -= h);
    }

    public class HyperlinkEvents
    {
        private readonly Hyperlink data;

        public HyperlinkEvents(Hyperlink data) => this.data = data;

        public IObservable<RequestNavigateEventArgs> RequestNavigate => Observable.FromEvent<RequestNavigateEventHandler, RequestNavigateEventArgs>(
            h => (s, e) => h(e), h => data.RequestNavigate += h, h => data.RequestNavigate -= h);
    }
}
