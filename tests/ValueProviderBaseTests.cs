/*
 * Checks that GetValue gives the context for a null name, prefers an element to a resource of the
 * same key, and reaches resources only when no element matches.
 */
using System.Collections.Generic;
using MvvmTools.Core;
using Xunit;

public class ValueProviderBaseTests
{
    class Provider : ValueProviderBase
    {
        public Dictionary<string, object> Elements = new Dictionary<string, object>(), Resources = new Dictionary<string, object>();

        protected override object GetContext() => this.UIElement;

        /// <summary>
        /// Returning null on a miss is what lets GetValue fall through to the resources.
        /// </summary>
        protected override object GetElement(string name) => this.Elements.TryGetValue(name, out var element) ? element : null;

        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown key, so a name found nowhere
        /// throws.
        /// </summary>
        protected override object GetResource(string name) => this.Resources[name];
    }

    [Fact]
    public void GetValueGivesContextElementOrElseResource()
    {
        var provider = new Provider { UIElement = "context" };
        provider.Elements["Both"] = "element";
        provider.Resources["Both"] = "shadowed";
        provider.Resources["Key"] = "resource";

        Assert.Equal("context", provider.GetValue(null));
        Assert.Equal("element", provider.GetValue("Both"));
        Assert.Equal("resource", provider.GetValue("Key"));
        Assert.Throws<KeyNotFoundException>(() => provider.GetValue("None"));
    }
}
