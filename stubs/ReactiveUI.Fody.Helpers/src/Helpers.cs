// Stand-in for ReactiveUI.Fody.Helpers: the attributes and ToPropertyEx that the view models in 001/src/PowerPoint call.
// [Reactive] is woven at build by the weaver in stubs/ReactiveUI.Fody: its setter raises PropertyChanged through RaiseAndSetIfChanged.
// ToPropertyEx works without weaving: each value the observable yields is written to the [ObservableAsProperty]
// property's backing field (found by reflection) before PropertyChanged is raised for it.
using System;
using System.Linq.Expressions;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reflection;

namespace ReactiveUI.Fody.Helpers
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ReactiveAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ObservableAsPropertyAttribute : Attribute
    {
    }

    public static class ObservableAsPropertyExtensions
    {
        public static ObservableAsPropertyHelper<TRet> ToPropertyEx<TObj, TRet>(
            this IObservable<TRet> item,
            TObj source,
            Expression<Func<TObj, TRet>> property,
            TRet initialValue = default(TRet),
            bool deferSubscription = false,
            IScheduler scheduler = null)
            where TObj : ReactiveObject
        {
            var name = ((MemberExpression)property.Body).Member.Name;
            var field = FindBackingField(source.GetType(), name)
                        ?? throw new ArgumentException($"Property {name} has no auto-property backing field", nameof(property));
            field.SetValue(source, initialValue);
            return item.Do(value => field.SetValue(source, value))
                       .ToProperty(source, name, initialValue, deferSubscription, scheduler);
        }

        private static FieldInfo FindBackingField(Type type, string propertyName)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var field = t.GetField($"<{propertyName}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null) return field;
            }
            return null;
        }
    }
}
