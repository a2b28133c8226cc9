using System;
using System.IO;
using System.Reflection;

namespace Dallatix.AppBlaster.Tests
{
    /// <summary>
    /// Reaches the forms' own controls and handlers, and sets up a new simulated reader.
    /// </summary>
    internal static class TestSupport
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The field Name of the control or of a class it derives from.
        /// </summary>
        internal static T Field<T>(object Control, string Name)
        {
            Type Type = Control.GetType();
            while (Type.GetField(Name, Members) == null) Type = Type.BaseType;
            return (T)Type.GetField(Name, Members).GetValue(Control);
        }

        /// <summary>
        /// Calls the click handler Handler of the control or of a class it derives from.
        /// </summary>
        internal static void Click(object Control, string Handler)
        {
            Type Type = Control.GetType();
            while (Type.GetMethod(Handler, Members) == null) Type = Type.BaseType;
            Type.GetMethod(Handler, Members).Invoke(Control, new object[] { null, null });
        }

        /// <summary>
        /// Points the simulated reader at a new temp folder; returns a work folder beside it.
        /// </summary>
        internal static string NewReader()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            SimulatedReader.StateFolder = Path.Combine(Folder, "Reader");
            Directory.CreateDirectory(Path.Combine(Folder, "Work"));
            Settings.Load();
            return Path.Combine(Folder, "Work");
        }

        internal static string WriteFile(string Folder, string Name, string Text)
        {
            File.WriteAllText(Path.Combine(Folder, Name), Text);
            return Path.Combine(Folder, Name);
        }
    }
}
