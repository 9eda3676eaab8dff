/*
 * Picks Japanese or English texts by culture and reads them from MessageResources under keys
 * ending in "_jp" or "_en". Constructing an instance sets the static suffix; until then getStr
 * uses "_en".
 */
using System;
using System.Linq;
using System.Text;

namespace weltaRix
{
    public class languageManager
    {
        static public bool isJP = false;
        static string suffix = "_en";

        public languageManager()
        {
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower().Contains("jp") ||
                System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower().Contains("jp"))
            {
                isJP = true;
                suffix = "_jp";
            }
            else
            {
                isJP = false;
                suffix = "_en";
            }
        }
        static public string getStr(string key)
        {
            MessageResources.ResourceManager.GetString(key);

            // A displayed text may be passed instead of a key, because an entry whose value equals
            // it supplies its key. If "OK" is the value of "btnOk_en", the key becomes "btnOk"
            // plus the current suffix, giving "btnOk_jp" in Japanese.
            foreach (System.Collections.DictionaryEntry aEntry in MessageResources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true))
            {
                if (key == aEntry.Value.ToString())
                {
                    key = aEntry.Key.ToString();
                    break;
                }
            }
            if (key.EndsWith("_jp"))
            {
                key = key.Substring(0, key.Length - 3);
            }
            if (key.EndsWith("_en"))
            {
                key = key.Substring(0, key.Length - 3);
            }

            key += suffix;

            return MessageResources.ResourceManager.GetString(key);
        }
        static public string getSuffix()
        {
            return suffix;
        }
    }
}
