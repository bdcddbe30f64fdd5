namespace MelriTec
{
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Methods that give feedback about a path string.
    /// </summary>
    public static class FileExtensions
    {
        /// <summary>
        /// Returns the name of the file or directory without the extension.
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        public static string NameWithoutExtension(this FileSystemInfo fileInfo)
        {
            string extension = fileInfo.Extension;
            // "report.txt" gives "report", and ".gitignore" gives an empty string because the
            // whole name is the extension.
            if (string.IsNullOrEmpty(extension) || !fileInfo.Name.EndsWith(extension, StringComparison.Ordinal))
                return fileInfo.Name;

            return fileInfo.Name.Substring(0, fileInfo.Name.Length - extension.Length);
        }

        /// <summary>
        /// Returns a uniform random file.
        /// </summary>
        /// <param name="folder">The root folder to search for files.</param>
        /// <param name="searchOption">Whether or not sub folders should be queried.</param>
        /// <returns></returns>
        public static string TryGetRandomFile(string folder, SearchOption searchOption)
        {
            // Stays null when the folder has no files.
            string file = null;

            // "*.*" also matches files without an extension. This throws if the folder does not
            // exist.
            string[] dirAllFiles = Directory.GetFiles(folder, "*.*", searchOption);
            if (dirAllFiles.Any())
            {
                file = dirAllFiles[new Random().Next(0, dirAllFiles.Length)];
            }

            return file;
        }

        /// <summary>
        /// Gets the next file name for a file that already exists.
        /// </summary>
        /// <param name="path">The path with or without extension to check for.</param>
        /// <returns>A valid, non existing file name.</returns>
        public static string GetNextAvailableFilename(string path)
        {
            // If path has extension then insert the number pattern just before the extension and return next filename
            if (Path.HasExtension(path))
                return GetNextFilename(path.Insert(path.LastIndexOf(Path.GetExtension(path), StringComparison.Ordinal), " ({0})"));

            // Otherwise just append the pattern to the path and return next filename
            return GetNextFilename(path + " ({0})");
        }

        /// <summary>
        /// Gets the next file name for a file that already exists following the specified <paramref name="pattern"/>.
        /// </summary>
        /// <param name="pattern">A string pattern to append indexes with.</param>
        /// <returns>A valid, non existing file name based on the <paramref name="pattern"/>.</returns>
        /// <exception cref="ArgumentException">If the supplied <paramref name="pattern"/> does not contain a <code>"{0}"</code>.</exception>
        private static string GetNextFilename(string pattern)
        {
            // A path containing "{" or "}" makes string.Format throw a FormatException here.
            string tmp = string.Format(pattern, 1);
            if (tmp == pattern)
                throw new ArgumentException("The pattern must include an index place-holder", nameof(pattern));

            if (!File.Exists(tmp))
                return tmp; // File doesn't exist, return name.

            // Save the interval in which the correct file index resides.
            int left = 1;
            // Each doubling step costs one File.Exists call, so n taken names need about 2·log2(n)
            // checks.
            int right = 2;

            // Determine the next interval
            while (File.Exists(string.Format(pattern, right)))
            {
                left = right;
                right *= 2;
            }

            // Binary search the next correct index.
            while (right != left + 1)
            {
                // Invariant: the file for left exists and the one for right does not. This finds
                // the lowest free index only if the existing files run without gaps from 1.
                // Example: with 1 to 5 taken, doubling stops at left = 4 and right = 8, then 6 is
                // free and 5 is taken, giving 6.
                int next = (right + left) / 2;

                if (File.Exists(string.Format(pattern, next)))
                {
                    left = next;
                }
                else
                {
                    right = next;
                }
            }

            // Correct index found.
            return string.Format(pattern, right);
        }
    }
}
