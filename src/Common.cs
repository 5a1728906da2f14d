/*
 * Switches the application's language at runtime. Assigning CurrentLanguageFile loads that XAML
 * resource dictionary from the CamScan_Language assembly into slot 0 of the application's merged
 * dictionaries. It then raises EventUpdateCompleted so open windows can refresh. Reading the
 * property loads nothing.
 */
using System;
using System.Windows;

namespace CamScan_Language
{
    public class Common
    {
        private static string _currentLanguageFile = "Dictionary_Language_CN.xaml";
        public static string CurrentLanguageFile 
        { 
            get
            {
                return _currentLanguageFile;
            }
            set
            {
                _currentLanguageFile = value;
                // Loading comes before the event, so handlers already see the new resources.
                LoadLanguage(_currentLanguageFile);
                if (EventUpdateCompleted != null)
                {
                    // The sender is null because the property is static.
                    EventUpdateCompleted(null, new EventArgs());
                }
            }
        }  
        private static void LoadLanguage(string currentLanguageFile)
        {
            ResourceDictionary dictionaryLanguage = new ResourceDictionary() { Source = new Uri("/CamScan_Language;component/" + currentLanguageFile, UriKind.RelativeOrAbsolute) };

            // Slot 0 is replaced rather than a new dictionary added. Whatever sits first in the
            // merged dictionaries is treated as the language dictionary and is overwritten.
            if (Application.Current.Resources.MergedDictionaries.Count == 0)
            {
                Application.Current.Resources.MergedDictionaries.Add(dictionaryLanguage);
            }
            else
            {
                Application.Current.Resources.MergedDictionaries[0] = dictionaryLanguage;
            }
        } 
      
        /// <summary>
        /// 语言配置修改完成，通知相关窗口
        /// </summary>
        public static event EventHandler EventUpdateCompleted;
    }
}
