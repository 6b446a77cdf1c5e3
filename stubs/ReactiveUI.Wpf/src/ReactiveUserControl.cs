// Stand-in for ReactiveUI.Wpf: ReactiveUserControl<TViewModel>, RoutedViewHost and ViewModelViewHost, the members the
// PowerPoint task pane's WPF views in 001 use, and the "http://reactiveui.net" XAML namespace they import.
// OneWayBind, BindCommand, Bind and WhenActivated come from the ReactiveUI package itself.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ReactiveUI;
using Splat;

[assembly: XmlnsDefinition("http://reactiveui.net", "ReactiveUI")]

namespace ReactiveUI
{
    /// <summary>A WPF UserControl that is the view of a TViewModel (bound through OneWayBind/BindCommand).</summary>
    public class ReactiveUserControl<TViewModel> : UserControl, IViewFor<TViewModel>
        where TViewModel : class
    {
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel), typeof(TViewModel), typeof(ReactiveUserControl<TViewModel>), new PropertyMetadata(null));

        public TViewModel BindingRoot => ViewModel;

        public TViewModel ViewModel
        {
            get => (TViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            set => ViewModel = (TViewModel)value;
        }
    }

    /// <summary>Shows the view (found by the view locator) of the view model a RoutingState is on.</summary>
    public class RoutedViewHost : ContentControl, IActivatableView
    {
        public static readonly DependencyProperty RouterProperty = DependencyProperty.Register(
            nameof(Router), typeof(RoutingState), typeof(RoutedViewHost), new PropertyMetadata(null, OnRouterChanged));

        private IDisposable subscription;

        public RoutingState Router
        {
            get => (RoutingState)GetValue(RouterProperty);
            set => SetValue(RouterProperty, value);
        }

        public IViewLocator ViewLocator { get; set; }

        private static void OnRouterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (RoutedViewHost)d;
            host.subscription?.Dispose();
            host.subscription = (e.NewValue as RoutingState)?.CurrentViewModel
                .Subscribe(vm => host.Content = ViewHost.Resolve(vm, host.ViewLocator));
        }
    }

    /// <summary>Shows the view (found by the view locator) of one view model.</summary>
    public class ViewModelViewHost : ContentControl, IViewFor
    {
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel), typeof(object), typeof(ViewModelViewHost), new PropertyMetadata(null, OnViewModelChanged));

        public object ViewModel
        {
            get => GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public IViewLocator ViewLocator { get; set; }

        private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (ViewModelViewHost)d;
            host.Content = ViewHost.Resolve(e.NewValue, host.ViewLocator);
        }
    }

    internal static class ViewHost
    {
        internal static object Resolve(object viewModel, IViewLocator locator)
        {
            if (viewModel == null) return null;
            var view = (locator ?? Locator.Current.GetService<IViewLocator>() ?? ReactiveUI.ViewLocator.Current).ResolveView(viewModel);
            if (view == null) return null;
            view.ViewModel = viewModel;
            return view;
        }
    }
}
