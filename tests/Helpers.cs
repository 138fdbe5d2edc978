using System;
using System.IO;
using System.Reflection;
using Xunit;

// Form2 reads ./evsarexconfig.xml from the working folder, so tests that change it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvsaRex.Tests
{
    static class Helpers
    {
        /// <summary>Reads a private field, such as one of Form2's controls.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        /// <summary>Calls a private method, such as an event handler of Form2.</summary>
        public static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>A new empty folder under the system's temp folder.</summary>
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "evsarex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
