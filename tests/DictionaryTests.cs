using System.Collections;
using System.Collections.Generic;
using System.Resources;
using CamScan_Language;
using Xunit;

namespace CamScan_Language.Tests
{
    public class DictionaryTests
    {
        /// <summary>
        /// WPF does not run under Mono: this checks that both dictionaries sit where Common's pack URI points.
        /// </summary>
        [Fact]
        public void BothDictionariesAreAtTheAssemblysRoot()
        {
            var names = new List<string>();
            using (var reader = new ResourceReader(typeof(Common).Assembly.GetManifestResourceStream("CamScan_Language.g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    names.Add((string)entry.Key);
                }
            }

            Assert.Contains("dictionary_language_cn.baml", names);
            Assert.Contains("dictionary_language_en.baml", names);
        }
    }
}
