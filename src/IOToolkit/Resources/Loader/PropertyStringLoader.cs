/*
 * Parses properties-style text into string resources: a leading byte-order mark is stripped, and
 * lines split on '\n' with a trailing '\r' dropped, so both line endings work. Lines without '='
 * are ignored, and only the key is trimmed, so values keep their spaces.
 */
using System.Text;
using Assets.Scripts.IOToolkit.Resources.Data;
using Assets.Scripts.IOToolkit.Resources.Loader.Strings;
using Assets.Scripts.IOToolkit.Storage;

namespace Assets.Scripts.IOToolkit.Resources.Loader
{
    /// <summary>
    /// Reads strings files of key=value lines, split at the first '='. Keys are trimmed; blank
    /// lines and lines starting with '#' or '!' are skipped; \n, \t and \\ in values are decoded.
    /// A key already present keeps its first value.
    /// </summary>
    public class PropertyStringLoader : ContentStringLoader
    {
        public PropertyStringLoader(IFileSystemService fs) : base(fs)
        {
        }

        protected override void ProcessAndAddToResources(ResourceCollection<string> resources, string content)
        {
            // Null or empty content adds nothing.
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            foreach (var rawLine in content.TrimStart('\uFEFF').Split('\n'))
            {
                var line = rawLine.TrimEnd('\r');
                var trimmed = line.TrimStart();
                // Comments are recognised after leading whitespace, so "  # note" is skipped.
                if (trimmed.Length == 0 || trimmed[0] == '#' || trimmed[0] == '!')
                {
                    continue;
                }
                // Splits at the first '=': "a=b=c" gives key "a" and value "b=c".
                var separator = line.IndexOf('=');
                if (separator < 0)
                {
                    continue;
                }
                var key = line.Substring(0, separator).Trim();
                if (key.Length == 0 || resources.ContainsKey(key))
                {
                    continue;
                }
                // The value is not trimmed: "key = v " stores " v ".
                resources.Add(key, Unescape(line.Substring(separator + 1)));
            }
        }

        private static string Unescape(string value)
        {
            // Values without a backslash are returned as they are.
            if (value.IndexOf('\\') < 0)
            {
                return value;
            }
            var result = new StringBuilder(value.Length);
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                // A trailing lone backslash, or one before any other character, is kept literally:
                // "a\x" stays "a\x".
                if (c == '\\' && i + 1 < value.Length)
                {
                    var next = value[i + 1];
                    switch (next)
                    {
                        case 'n':
                            result.Append('\n');
                            i++;
                            continue;
                        case 't':
                            result.Append('\t');
                            i++;
                            continue;
                        // Consuming the pair means "\\n" decodes to a backslash followed by n, not
                        // to a newline.
                        case '\\':
                            result.Append('\\');
                            i++;
                            continue;
                    }
                }
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
