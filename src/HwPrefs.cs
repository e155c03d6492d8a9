/*
 * Keeps the options and plug-ins in static fields shared by the tagger, the options page and the
 * example. Load fills both once: the options from an XML file under the user's application data
 * folder, and the plug-ins from the DLLs in a Plugins folder beside this assembly. Save writes the
 * options back to the same file. The internal load and save methods take a path, so they work on
 * any file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace DradaVia.SourceLinks
{
    internal static class HwPrefs
    {
        /// <summary>
        /// Both fields are null until Load runs or a caller sets them. The tagger reads them
        /// without checking.
        /// </summary>
        public static List<IPlugin> mLoadedPlugins;
        public static HwOptions mOptions;

        private static readonly string mOptionsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SourceLinks", "SourceLinks.xml");

        /// <summary>
        /// Loads the options and the plug-ins once, for whichever comes first: the tagger
        /// provider or the options page.
        /// </summary>
        public static void Load()
        {
            // Only mOptions is checked. So a caller that sets both fields itself, as the tests do,
            // keeps its own plug-in list.
            if (mOptions != null)
                return;

            mLoadedPlugins = LoadPlugins(Path.Combine(Path.GetDirectoryName(typeof(HwPrefs).Assembly.Location), "Plugins"));
            mOptions = LoadOptions(mOptionsFile);
        }

        public static void Save()
        {
            SaveOptions(mOptions, mOptionsFile);
        }

        internal static HwOptions LoadOptions(string file)
        {
            // A missing file gives empty options, so a first run has no links.
            if (!File.Exists(file))
                return new HwOptions();

            using (FileStream stream = File.OpenRead(file))
                return (HwOptions)new XmlSerializer(typeof(HwOptions)).Deserialize(stream);
        }

        internal static void SaveOptions(HwOptions options, string file)
        {
            // CreateDirectory does nothing when the folder exists. File.Create then replaces any
            // earlier file.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
                new XmlSerializer(typeof(HwOptions)).Serialize(stream, options);
        }

        internal static List<IPlugin> LoadPlugins(string folder)
        {
            List<IPlugin> plugins = new List<IPlugin>();
            if (!Directory.Exists(folder))
                return plugins;

            // Each DLL is tried on its own. If one fails to load or a constructor throws, the rest
            // of that file is skipped, but plug-ins already created from it stay in the list.
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                    {
                        // Only public concrete classes that implement IPlugin and have a
                        // parameterless constructor qualify, one instance each.
                        if (type.IsClass && !type.IsAbstract && typeof(IPlugin).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                            plugins.Add((IPlugin)Activator.CreateInstance(type));
                    }
                }
                catch (Exception)
                {
                    // Not a loadable assembly, or a plug-in that throws: skipped.
                }
            }
            // An empty list here means no plug-ins, never null.
            return plugins;
        }
    }
}
