/*
 * Holds a set of eight float shift values and converts it to and from a one-line text form. It
 * also keeps a container of two string lists and resolves resource strings for the current
 * language. ToString writes hShift, pShift, rShift, zShift and tvaShift as signed four-decimal
 * numbers, and fromStr splits that text back, setting xShift, yShift and sroShift to 0.
 * languageManager keeps its language suffix in static state set by its constructor, and getStr
 * appends that suffix to a key after mapping a displayed text back to its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using weltaRix;

namespace LightViewer
{
    public class adjustmentSet
    {
        public adjustmentSet(float r, float p, float h)
        {
            rShift = r;
            pShift = p;
            hShift = h;
            xShift = 0;
            yShift = 0;
            zShift = 0;
            tvaShift = 0;
            sroShift = 0;
        }
        public adjustmentSet(float r, float p, float h, float Z)
        {
            rShift = r;
            pShift = p;
            hShift = h;
            xShift = 0;
            yShift = 0;
            zShift = Z;
            tvaShift = 0;
            sroShift = 0;
        }
        public adjustmentSet(float r, float p, float h, float x, float y, float z)
        {
            rShift = r;
            pShift = p;
            hShift = h;
            xShift = x;
            yShift = y;
            zShift = z;
            tvaShift = 0;
            sroShift = 0;
        }
        public adjustmentSet(float r, float p, float h, float x, float y, float z, float tvo, float sro)
        {
            rShift = r;
            pShift = p;
            hShift = h;
            xShift = x;
            yShift = y;
            zShift = z;
            tvaShift = tvo;
            sroShift = sro;
        }
        public adjustmentSet(String r, String p, String h, String x, String y, String z)
        {
            // A string that does not parse leaves its field 0, since TryParse writes 0 on failure;
            // tvaShift and sroShift keep their default 0.
            float.TryParse(r, out rShift);
            float.TryParse(p, out pShift);
            float.TryParse(h, out hShift);
            float.TryParse(x, out xShift);
            float.TryParse(y, out yShift);
            float.TryParse(z, out zShift);
        }
        public float rShift;
        public float pShift;
        public float hShift;
        public float xShift;
        public float yShift;
        public float zShift;
        public float tvaShift;
        public float sroShift;
        /// <summary>
        /// Writes five of the eight fields, for example H:+1.5000, P:+0.0000, R:-0.2500, Z:+2.0000,
        /// T:+0.0000. It is declared without override, so it runs only through a reference typed as
        /// adjustmentSet.
        /// </summary>
        public String ToString()
        {
            return "" +
                "H:" + format(hShift) + ", " +
                "P:" + format(pShift) + ", " +
                "R:" + format(rShift) + ", " +
                "Z:" + format(zShift) + ", " +
                "T:" + format(tvaShift) + " ";
        }
        public String format(float val)
        {
            // The sign is always written, so 0 gives +0.0000 and -0.5 gives -0.5000; the digits
            // use the current culture's decimal separator.
            return (val < 0 ? "-" : "+") + (Math.Abs(val)).ToString("0.0000");
        }
        static private float getVal(String setSte)
        {
            // -99999 comes back only when the part does not split into exactly two pieces at a
            // colon. A two-piece part that fails to parse gives 0, since TryParse overwrites
            // retVal.
            float retVal = -99999;
            var setData = setSte.Split(':');
            if (setData.Length == 2) {
                float.TryParse(setData[1], out retVal);
            }
            return retVal;
        }
        public static adjustmentSet fromStr(String adjStr)
        {
            var setData = adjStr.Split(new[] { ", " }, StringSplitOptions.None);
            // ToString joins its fields with ", ", which a decimal comma never matches, and ends
            // with "T:..." followed by a space, so it splits into exactly five parts. Any other count returns null, and callers must check for it.
            if (setData.Length == 5) {
                // Parts are read by position, not by their letters: index 2 fills rShift, 1
                // pShift, 0 hShift, 3 zShift and 4 tvaShift, reversing ToString's order.
                return new adjustmentSet(getVal(setData[2]), getVal(setData[1]), getVal(setData[0]), 0, 0, getVal(setData[3]), getVal(setData[4]),0);
            }
            return null;
        }
    }
    public class calibrationProject
    {
        public List<String> childWindowsInfo;
        public List<String> calibSetsInfo;

        public calibrationProject()
        {
        }
    }
    public class languageManager
    {
        public static string getStr(String key)
        {
            var x = MessageResources.ResourceManager.GetString(key);
            // If key equals any entry's value in the current culture's set, it is replaced by that
            // entry's key, so a displayed text can be passed instead of its key.
            foreach (var entry in MessageResources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true))
            {
                if (key == ((System.Collections.DictionaryEntry)entry).Value.ToString())
                {
                    key = ((System.Collections.DictionaryEntry)entry).Key.ToString();
                    break;
                }
            }
            // The old language suffix is stripped and the current one appended, so title_en
            // becomes title_jp once the constructor has chosen Japanese.
            if (key.EndsWith("_jp"))
            {
                key = key.Substring(0, key.Length - 3);
            }
            if (key.EndsWith("_en"))
            {
                key = key.Substring(0, key.Length - 3);
            }
            key = key + suffix;
            try
            {
                // ResourceManager returns null for a missing key; an exception thrown by the
                // lookup gives an empty string instead.
                return MessageResources.ResourceManager.GetString(key);
            }
            catch (Exception e)
            {
                return "";
            }
        }

        public static String getSuffix()
        {
            return suffix;
        }
        /// <summary>
        /// Stays _en until a languageManager is constructed; each construction resets it and isJP
        /// for all callers from the thread's culture names.
        /// </summary>
        static private String suffix = "_en";
        public static bool isJP = false;
        public languageManager()
        {
            // Both the culture and the UI culture names are lower-cased and checked for the
            // letters jp.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower().Contains("jp")||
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
    }
}
