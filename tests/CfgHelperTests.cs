/*
 * Tests drive CfgHelper's static Load and Save against the real settings file in the user's
 * Personal folder, writing or deleting that file before each call. The shared static
 * StrLanguageXml is set first so each assertion can tell whether Load changed it.
 */
using System;
using System.IO;
using CamScan_Language;
using Xunit;

namespace CamScan_Language.Tests
{
    /// <summary>
    /// Every test that touches the settings file stands in this class, so that none run in parallel.
    /// </summary>
    public class CfgHelperTests
    {
        /// <summary>
        /// The tests assume CfgHelper reads and writes this same file, since no path is passed to
        /// it.
        /// </summary>
        private static readonly string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Cam\\cfg\\CamScan_cfg";
        private static readonly string filePath = folderPath + "\\LanguageConfig.xml";

        public CfgHelperTests()
        {
            // Only the folder is made here; each test prepares the file itself, because Save fails
            // when the file is absent.
            Directory.CreateDirectory(folderPath);
        }

        [Fact]
        public void Load_ReadsTheLanguageElement()
        {
            File.WriteAllText(filePath, "<root><language>Dictionary_Language_EN.xaml</language></root>");
            // A different value is set first so the assertion proves Load replaced it.
            CfgHelper.StrLanguageXml = "Dictionary_Language_CN.xaml";

            Assert.True(CfgHelper.Load());
            Assert.Equal("Dictionary_Language_EN.xaml", CfgHelper.StrLanguageXml);
        }

        [Fact]
        public void Load_FailsAndKeepsThePreviousValue()
        {
            CfgHelper.StrLanguageXml = "previous.xaml";

            // Three failures in turn: missing file, no language element, malformed XML; none may
            // touch the value.
            File.Delete(filePath);
            Assert.False(CfgHelper.Load());
            File.WriteAllText(filePath, "<root><other>x</other></root>");
            Assert.False(CfgHelper.Load());
            File.WriteAllText(filePath, "not xml");
            Assert.False(CfgHelper.Load());

            Assert.Equal("previous.xaml", CfgHelper.StrLanguageXml);
        }

        [Fact]
        public void Save_OverwritesTheFileInGB2312()
        {
            File.WriteAllText(filePath, "old");
            CfgHelper.StrLanguageXml = "Dictionary_Language_EN.xaml";

            Assert.True(CfgHelper.Save());
            Assert.Contains("encoding=\"GB2312\"", File.ReadAllText(filePath));
            // Changed before Load so the round trip shows the saved value came back from the file.
            CfgHelper.StrLanguageXml = "Dictionary_Language_CN.xaml";
            Assert.True(CfgHelper.Load());
            Assert.Equal("Dictionary_Language_EN.xaml", CfgHelper.StrLanguageXml);
        }

        [Fact]
        public void Save_DoesNotCreateAnAbsentFile()
        {
            File.Delete(filePath);

            Assert.False(CfgHelper.Save());
            Assert.False(File.Exists(filePath));
        }
    }
}
