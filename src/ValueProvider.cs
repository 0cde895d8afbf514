/*
 * Supplies WPF lookups for the base value provider: the data context, named elements and
 * resources, each resolved from the attached UIElement, which must be a FrameworkElement or an
 * InvalidOperationException is thrown. Named elements are found by climbing parents until some
 * namescope resolves the name.
 */
using System;
using System.Windows;
using System.Windows.Media;
using MvvmTools.Core;

namespace MvvmTools.WPF
{
    public class ValueProvider : ValueProviderBase
    {
        protected override object GetContext() =>
            (this.UIElement as FrameworkElement ?? throw new InvalidOperationException("Must be used on FrameworkElement")).DataContext;

        protected override object GetElement(string name) =>
            this.FindByName(name, (this.UIElement as FrameworkElement ?? throw new InvalidOperationException("Must be used on FrameworkElement")));

        object FindByName(string name, FrameworkElement element)
        {
            if (element == null) return null;
            object found = element.FindName(name);
            if (found != null) return found;
            // Parents are tried in order: logical, then templated (to step out of a template's
            // namescope), then visual. The first non-null result is returned, or null once no
            // parent of these kinds remains.
            if (element.Parent is FrameworkElement parent)
                return this.FindByName(name, parent);

            if (element.TemplatedParent is FrameworkElement templatedParent)
                return this.FindByName(name, templatedParent);

            if (VisualTreeHelper.GetParent(element) is FrameworkElement visualParent)
                return this.FindByName(name, visualParent);

            return null;
        }

        protected override object GetResource(string name) =>
            (this.UIElement as FrameworkElement ?? throw new InvalidOperationException("Must be used on FrameworkElement")).FindResource(name);
    }
}
