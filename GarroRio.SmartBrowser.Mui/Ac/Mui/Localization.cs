using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Localised texts read from the string resources embedded in the project's assemblies.
    /// </summary>
    public static class Localization
    {
        private const string ProjectAssemblyPrefix = "GarroRio.";

        private static readonly ConcurrentDictionary<Assembly, ResourceManager[]> Managers =
            new ConcurrentDictionary<Assembly, ResourceManager[]>();

        /// <summary>
        /// The text under the key in any string resources of the assembly, in the given culture or,
        /// when it is null, the current UI culture (the neutral text is the fallback); the default
        /// value when no resources hold the key.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue, string culture, bool arg1, bool arg2)
        {
            return Find(assembly, key, culture) ?? defaultValue;
        }

        /// <summary>
        /// The text under the key, formatted with the arguments; the default value, else the key,
        /// where no resources hold it.
        /// </summary>
        public static string GetString(Assembly assembly, string key, object[] arguments, string defaultValue, string culture, bool arg1, bool arg2)
        {
            var format = Find(assembly, key, culture) ?? defaultValue ?? key;
            return string.Format(format, arguments ?? new object[0]);
        }

        /// <summary>
        /// The text under the key in the project's assemblies loaded in the process; the default
        /// value where none holds it.
        /// </summary>
        public static string GetString(string key, string defaultValue)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly.GetName().Name.StartsWith(ProjectAssemblyPrefix, StringComparison.Ordinal))
                .Select(assembly => Find(assembly, key, null))
                .FirstOrDefault(text => text != null) ?? defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, key);
        }

        /// <summary>
        /// Sets the text of each control inside the container, nested ones included, from the
        /// resources of the container's assembly, keyed by the control's name. A control with no
        /// text stored keeps its own.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var assembly = container.GetType().Assembly;
            var controls = new Stack<Control>(container.Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                var control = controls.Pop();
                var text = string.IsNullOrEmpty(control.Name) ? null : Find(assembly, control.Name, null);
                if (text != null)
                {
                    control.Text = text;
                }

                foreach (Control child in control.Controls)
                {
                    controls.Push(child);
                }
            }
        }

        private static string Find(Assembly assembly, string key, string culture)
        {
            if (assembly == null || string.IsNullOrEmpty(key))
            {
                return null;
            }

            var cultureInfo = culture == null ? CultureInfo.CurrentUICulture : new CultureInfo(culture);
            foreach (var manager in Managers.GetOrAdd(assembly, CreateManagers))
            {
                try
                {
                    var text = manager.GetString(key, cultureInfo);
                    if (text != null)
                    {
                        return text;
                    }
                }
                catch (Exception)
                {
                    // Resources that hold no strings (images, compiled XAML) are passed over.
                }
            }

            return null;
        }

        private static ResourceManager[] CreateManagers(Assembly assembly)
        {
            const string extension = ".resources";
            return assembly.GetManifestResourceNames()
                .Where(name => name.EndsWith(extension, StringComparison.Ordinal))
                .Select(name => new ResourceManager(name.Substring(0, name.Length - extension.Length), assembly))
                .ToArray();
        }
    }
}
