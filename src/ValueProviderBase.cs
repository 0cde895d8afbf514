namespace MvvmTools.Core
{
    /// <summary>
    /// Gives a value from the element that the provider is set on: its context, a named element or a resource.
    /// </summary>
    public abstract class ValueProviderBase
    {
        /// <summary>
        /// The element that the provider is set on.
        /// </summary>
        public object UIElement { get; set; }

        /// <summary>
        /// With no name, the context; else the element of that name, or where none has it, the resource of that key.
        /// </summary>
        public object GetValue(string name) =>
            name == null ? this.GetContext() : this.GetElement(name) ?? this.GetResource(name);

        protected abstract object GetContext();

        protected abstract object GetElement(string name);

        protected abstract object GetResource(string name);
    }
}
