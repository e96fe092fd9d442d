/*
 * Checks that the program assembly's compiled WPF resource set holds a compiled view for every
 * source XAML file except the app file, plus four button images. SourceFolder finds the source
 * folder, CompiledResources reads the resource keys, and the test compares the two.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using Xunit;

namespace RM645HC.Tests
{
    public class ResourceTests
    {
        /// <summary>The keys of the program's compiled WPF resources (RM645HC.g.resources).</summary>
        private static HashSet<string> CompiledResources()
        {
            var assembly = typeof(RM645HC.Program).Assembly;
            // A missing resource set gives a null stream, which the reader rejects, failing the
            // test.
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("RM645HC.g.resources")))
            {
                return new HashSet<string>(reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key));
            }
        }

        private static string SourceFolder()
        {
            var folder = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "src", "RM645HC.csproj"))) folder = folder.Parent;
            return Path.Combine(folder.FullName, "src");
        }

        [Fact]
        public void Every_Screen_And_The_Serial_Control_Images_Are_Compiled_Into_The_Program()
        {
            var resources = CompiledResources();

            // Each page and window loads its compiled XAML; WindowGraph merges XamlResource.xaml.
            var views = Directory.GetFiles(SourceFolder(), "*.xaml")
                .Select(path => Path.GetFileNameWithoutExtension(path).ToLowerInvariant())
                .Where(name => name != "app")
                .ToList();
            // Proves files were found, since Assert.All passes on an empty list.
            Assert.Contains("xamlresource", views);
            // Keys are lower-case, so WindowGraph.xaml must appear as windowgraph.baml.
            Assert.All(views, name => Assert.Contains(name + ".baml", resources));

            // ucl_serialcomm shows these on its port and setting buttons.
            foreach (var image in new[] { "PlayHS", "StopHS", "Setting_On", "Setting_Off" })
                Assert.Contains("resources/" + image.ToLowerInvariant() + ".png", resources);
        }
    }
}
