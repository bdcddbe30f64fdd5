/*
 * Resolves assemblies the runtime cannot find by serving them from compressed resources embedded
 * in the executing assembly. Attach subscribes ResolveAssembly to the AppDomain resolve event at
 * most once. Each request first checks a cache of names already known to be missing, then the
 * assemblies already loaded in the domain, then the embedded tables filled in the static
 * constructor. A table key is the lowercase simple name, prefixed by the culture name for
 * satellite assemblies, and it maps to a resource name; when a symbol resource exists under the
 * same key, the assembly is loaded together with its debug symbols.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Costura
{
    static class AssemblyLoader
    {
        /// <summary>
        /// Lock object for nullCache, because resolve callbacks can arrive on more than one thread.
        /// </summary>
        static readonly object nullCacheLock;
        /// <summary>
        /// Holds full requested names for which no embedded resource was found; lookups only check
        /// whether the key is present.
        /// </summary>
        static readonly Dictionary<string, bool> nullCache;
        /// <summary>
        /// Maps a lowercase simple name, culture-prefixed for satellite assemblies, to the manifest
        /// resource that holds the assembly image.
        /// </summary>
        static readonly Dictionary<string, string> assemblyNames;
        /// <summary>
        /// Uses the same keys as assemblyNames but points to debug symbol resources; only some
        /// assemblies have an entry here.
        /// </summary>
        static readonly Dictionary<string, string> symbolNames;
        /// <summary>
        /// Stays 0 until the first Attach call sets it to 1; it is changed only through
        /// Interlocked.
        /// </summary>
        static int isAttached;

        /// <summary>
        /// Accepts null so that requests and loaded assemblies with an unset culture can still be
        /// compared by name.
        /// </summary>
        static string CultureToString(CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }

            return culture.Name;
        }

        /// <summary>
        /// Scans the domain's loaded assemblies and returns the first one whose simple name and
        /// culture name match case-insensitively. Version and public key token are not compared, so
        /// any loaded version satisfies the request.
        /// </summary>
        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;

            var assemblies = currentDomain.GetAssemblies();
            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();

                if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) && string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return assembly;
                }
            }

            return null;
        }

        #region CopyTo Stream
        /// <summary>
        /// Copies chunk by chunk until Read returns zero, which suits decompression streams whose
        /// length is not known in advance.
        /// </summary>
        static void CopyTo(Stream source, Stream destination)
        {
            byte[] buffer = new byte[81920];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }
        #endregion

        /// <summary>
        /// Opens a resource by its full name. A name ending in .compressed is inflated with Deflate
        /// into a memory stream, and the source streams are disposed before the method returns.
        /// </summary>
        static Stream LoadStream(string fullName)
        {
            var thisAssembly = Assembly.GetExecutingAssembly();

            if (fullName.EndsWith(".compressed"))
            {
                using (var compressedStream = thisAssembly.GetManifestResourceStream(fullName))
                using (var deflateStream = new System.IO.Compression.DeflateStream(compressedStream, System.IO.Compression.CompressionMode.Decompress))
                {
                    var memoryStream = new MemoryStream();
                    CopyTo(deflateStream, memoryStream);
                    // Rewinds the stream so that the caller reads the decompressed bytes from the
                    // start rather than from the end.
                    memoryStream.Position = 0;

                    // The MemoryStream outlives the using blocks; the caller owns it and must
                    // dispose it.
                    return memoryStream;
                }
            }

            return thisAssembly.GetManifestResourceStream(fullName);
        }

        /// <summary>
        /// Translates a table key into a resource name and returns null when the key is absent,
        /// which callers treat as not embedded.
        /// </summary>
        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Builds the table key from the request, then loads the assembly bytes. For example,
        /// simple name Foo.Bar with culture fr becomes the key fr.foo.bar. Returns null when no
        /// assembly resource is listed for that key.
        /// </summary>
        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var name = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                name = requestedAssemblyName.CultureInfo.Name + "." + name;
            }

            byte[] assemblyData;
            using (var stream = LoadStream(assemblyNames, name))
            {
                if (stream == null)
                {
                    return null;
                }

                assemblyData = ReadStream(stream);
            }

            // Symbols are optional: a missing entry yields a null stream, and the plain Load below
            // is used instead.
            using (var stream = LoadStream(symbolNames, name))
            {
                if (stream != null)
                {
                    var symbolData = ReadStream(stream);
                    return Assembly.Load(assemblyData, symbolData);
                }
            }

            return Assembly.Load(assemblyData);
        }

        /// <summary>
        /// Handler for AppDomain.AssemblyResolve; returning null lets the runtime report the
        /// original load failure.
        /// </summary>
        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            // Returns early for names already known to be missing, which avoids rescanning the
            // domain and the resources.
            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(e.Name);

            // An assembly that is already loaded is returned first, so the same assembly is not
            // loaded again from bytes.
            var existing = ReadExistingAssembly(requestedAssemblyName);
            if (existing != null)
            {
                return existing;
            }

            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
            if (assembly == null)
            {
                lock (nullCacheLock)
                {
                    // Cached under the full display name, so a request that differs only in
                    // version or culture is looked up afresh.
                    nullCache[e.Name] = true;
                }

                // Retargetable references get one more attempt through the standard loader, using
                // the original name.
                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    // This is needed to load retargetable assemblies
                    return Assembly.Load(requestedAssemblyName);
                }
            }

            return assembly;
        }

        /// <summary>
        /// Fills the lookup tables. Adding an embedded dependency means adding an entry here whose
        /// key matches the lowercase simple name; an assembly without a symbolNames entry loads
        /// without debug symbols.
        /// </summary>
        static AssemblyLoader()
        {
            nullCacheLock = new object();
            nullCache = new Dictionary<string, bool>();
            assemblyNames = new Dictionary<string, string>();
            symbolNames = new Dictionary<string, string>();

            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            assemblyNames.Add("debugutils", "costura.debugutils.dll.compressed");
            symbolNames.Add("debugutils", "costura.debugutils.pdb.compressed");
            assemblyNames.Add("emptykeys.userinterface.core", "costura.emptykeys.userinterface.core.dll.compressed");
            assemblyNames.Add("emptykeys.userinterface.debug", "costura.emptykeys.userinterface.debug.dll.compressed");
            symbolNames.Add("emptykeys.userinterface.debug", "costura.emptykeys.userinterface.debug.pdb.compressed");
            assemblyNames.Add("emptykeys.userinterface.designer", "costura.emptykeys.userinterface.designer.dll.compressed");
            symbolNames.Add("emptykeys.userinterface.designer", "costura.emptykeys.userinterface.designer.pdb.compressed");
            assemblyNames.Add("emptykeys.userinterface", "costura.emptykeys.userinterface.dll.compressed");
            assemblyNames.Add("emptykeys.userinterface.monogame", "costura.emptykeys.userinterface.monogame.dll.compressed");
            assemblyNames.Add("enumerableextensions", "costura.enumerableextensions.dll.compressed");
            symbolNames.Add("enumerableextensions", "costura.enumerableextensions.pdb.compressed");
            assemblyNames.Add("enums.net", "costura.enums.net.dll.compressed");
            symbolNames.Add("enums.net", "costura.enums.net.pdb.compressed");
            assemblyNames.Add("fileextensions", "costura.fileextensions.dll.compressed");
            symbolNames.Add("fileextensions", "costura.fileextensions.pdb.compressed");
            assemblyNames.Add("naudio", "costura.naudio.dll.compressed");
            assemblyNames.Add("naudio.vorbis", "costura.naudio.vorbis.dll.compressed");
            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll.compressed");
            assemblyNames.Add("nez", "costura.nez.dll.compressed");
            symbolNames.Add("nez", "costura.nez.pdb.compressed");
            assemblyNames.Add("nvorbis", "costura.nvorbis.dll.compressed");
            assemblyNames.Add("roguecore", "costura.roguecore.dll.compressed");
            symbolNames.Add("roguecore", "costura.roguecore.pdb.compressed");
            assemblyNames.Add("roguedata", "costura.roguedata.dll.compressed");
            symbolNames.Add("roguedata", "costura.roguedata.pdb.compressed");
            assemblyNames.Add("rogueui", "costura.rogueui.dll.compressed");
            symbolNames.Add("rogueui", "costura.rogueui.pdb.compressed");
            assemblyNames.Add("rogueuidata", "costura.rogueuidata.dll.compressed");
            symbolNames.Add("rogueuidata", "costura.rogueuidata.pdb.compressed");
            assemblyNames.Add("stringextensions", "costura.stringextensions.dll.compressed");
            symbolNames.Add("stringextensions", "costura.stringextensions.pdb.compressed");
            assemblyNames.Add("system.reactive.core", "costura.system.reactive.core.dll.compressed");
            assemblyNames.Add("system.reactive.interfaces", "costura.system.reactive.interfaces.dll.compressed");
            assemblyNames.Add("system.reactive.linq", "costura.system.reactive.linq.dll.compressed");
            assemblyNames.Add("system.valuetuple", "costura.system.valuetuple.dll.compressed");
        }

        public static void Attach()
        {
            // Exchange returns the previous value, so only the first caller sees 0 and subscribes;
            // later calls return without adding a second handler.
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}
