// Stand-in for the maker's shared libraries (Ac.*), which cannot be had: a product component
// with its key/value parameters.
using System.Collections.Generic;

namespace Ac.Products
{
    public class Component
    {
        public string DisplayName { get; set; }

        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }

    public class Parameter
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
