/*
 * Loads the built QSUIV.exe once into static fields and inspects it through reflection and its
 * manifest resources. The tests check that every IDS_ string in Resource1 has text and that a set
 * of feature captions are all different. They also check that the category PNGs are embedded under
 * the assembly name plus "." plus the file name, and that the compiled view resource holds
 * window1.baml.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace QSUIV.Tests
{
    // Reads the built QSUIV.exe: its Resource1 strings, its embedded images and its compiled view.
    // Window1 itself cannot be loaded here, because its base type is WPF's.
    public class ProgramTests
    {
        static readonly Assembly Program = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "QSUIV.exe"));
        /// <summary>
        /// Passing true makes a missing type throw during static initialization, which fails every
        /// test rather than yielding null.
        /// </summary>
        static readonly Type Resource1 = Program.GetType("QSUIV.Resource1", true)!;

        static string? Text(string key)
        {
            // The null-forgiving operator hides a missing key, so an unknown key throws on the
            // next line instead.
            PropertyInfo property = Resource1.GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic)!;
            return (string?)property.GetValue(null);
        }

        [Fact]
        public void EveryLocalizedStringHasText()
        {
            string[] keys = Resource1.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Select(p => p.Name).Where(n => n.StartsWith("IDS_")).ToArray();
            // The fixed count means adding or removing any IDS_ property fails this test until the
            // number changes.
            Assert.Equal(44, keys.Length);
            Assert.All(keys, key => Assert.False(string.IsNullOrWhiteSpace(Text(key)), key));
        }

        [Fact]
        public void FeatureCaptionsThatSetStatusComparesDiffer()
        {
            string[] captions = { "IDS_QSUI_LP", "IDS_QSUI_LLP", "IDS_QSUI_WifiRadioControl", "IDS_QSUI_RadioControl",
                "IDS_QSUI_Brightness", "IDS_QSUI_Hotkeys", "IDS_QSUI_System_Information", "IDS_QSUI_Gaming", "IDS_QSUI_Button" };
            // Distinct runs on the looked-up texts, so any two captions with equal text, or both
            // null, shrink the count and fail.
            Assert.Equal(captions.Length, captions.Select(Text).Distinct().Count());
        }

        [Theory]
        [InlineData("network_sq2_256.png")]
        [InlineData("Display256.png")]
        [InlineData("system_info_blue_256.png")]
        public void CategoryImageIsEmbeddedWhereMyGetResourceLooks(string file)
        {
            // MyGetResource builds the assembly's name + "." + the file name.
            using Stream? image = Program.GetManifestResourceStream(Program.GetName().Name + "." + file);
            Assert.NotNull(image);
            byte[] signature = new byte[8];
            // ReadExactly throws if the stream holds fewer than eight bytes.
            image!.ReadExactly(signature);
            // These are the eight bytes of the standard PNG file signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A }, signature);
        }

        [Fact]
        public void CompiledViewIsWhereInitializeComponentLoadsIt()
        {
            using Stream? view = Program.GetManifestResourceStream("QSUIV.g.resources");
            Assert.NotNull(view);
            using var reader = new ResourceReader(view!);
            Assert.Contains("window1.baml", reader.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
        }
    }
}
