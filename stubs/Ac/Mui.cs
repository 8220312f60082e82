// Stand-in for the maker's shared libraries (Ac.*), which cannot be had: localized strings read
// from the calling assembly's Properties.Resources, and the component now running.
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using Ac.Products;

namespace Ac.Mui
{
    public static class Localization
    {
        private const string ResourcesSuffix = ".Properties.Resources.resources";

        /// <summary>
        /// The string of that name in the calling assembly's Properties.Resources, else the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            string resources = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(ResourcesSuffix));
            if (resources == null)
            {
                return key;
            }

            string baseName = resources.Substring(0, resources.Length - ".resources".Length);
            return new ResourceManager(baseName, assembly).GetString(key) ?? key;
        }
    }

    public static class CurrentComponent
    {
        public static Component Component { get; } = new Component();
    }
}
