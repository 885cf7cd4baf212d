/*
 * A base converter that wraps a bound model in a view model resolved from an Autofac scope passed
 * as ConverterParameter, and unwraps it on the way back.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Autofac;
using Ion.Tools.Common;

namespace Ion.Tools.WPF
{
    public abstract class ViewModelConverter<TViewModel, TModel> : IValueConverter
        where TViewModel : ViewModel<TModel>
        where TModel : class
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter may be a Context, whose first ILifetimeScope is used, or an
            // ILifetimeScope itself. Anything else throws, even when the value is null.
            ILifetimeScope scope = (parameter as Context)?.Get<ILifetimeScope>().FirstOrDefault() ??
                                   parameter as ILifetimeScope;

            if (scope is null)
            {
                throw new ArgumentException("ViewModelConverter.Convert(): " +
                                            $"Expected parameter value is of type {nameof(Context)} or {nameof(ILifetimeScope)}.", nameof(parameter));
            }

            // A value that isn't a TModel, null included, passes through unchanged.
            if (value is not TModel model)
            {
                return value;
            }

            // Resolves from the scope on every call and returns whatever SetModel returns.
            return scope.Resolve<TViewModel>()
                      .SetModel(model);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as TViewModel)?.Model;
        }
    }
}
