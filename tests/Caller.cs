using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

// STAT's transforms and ParMaz.bSaveCamera are static, so tests that change them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvroLia.Tests
{
    /// <summary>
    /// Does the caller's part: assigns STAT's four transforms (a plain reversal of the text that
    /// reads null as ""; the key strings are passed but not used) and saves with BinaryFormatter.
    /// </summary>
    public abstract class Caller
    {
        protected Caller()
        {
            STAT.EnterFixed = Reverse;
            STAT.DeEnterFixed = Reverse;
            STAT.EnterNonFixed = (key24, key08, text) => Reverse(text);
            STAT.DeEnterNonFixed = (key24, key08, text) => Reverse(text);
            ParMaz.bSaveCamera = true;
        }

        protected static string Reverse(string text)
        {
            return text == null ? "" : new string(text.Reverse().ToArray());
        }

        protected static T SaveAndLoad<T>(T value)
        {
            var formatter = new BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }
    }
}
