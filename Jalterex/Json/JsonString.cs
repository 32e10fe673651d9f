using System;
using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json
{
    internal sealed class JsonString : JsonValue
    {
        private String _value;

        public JsonString(String value)
        {
            _value = value;
        }

        override public void Save(TextWriter writer)
        {
            String str = ToJsonString(_value);
            writer.Write(str);
        }


        public static String ToJsonString(String value)
        {
            char[] chrs = value.ToCharArray();
            List<String> charList = new List<String>();
            foreach (char c in chrs)
            {
                if (c == '\b') charList.Add("\\b");
                else if (c == '\t') charList.Add("\\t");
                else if (c == '\n') charList.Add("\\n");
                else if (c == '\f') charList.Add("\\f");
                else if (c == '\r') charList.Add("\\r");
                else if (c == '"') charList.Add("\\" + c);
                else if (c == ',') charList.Add(c.ToString());
                else if (c == '/') charList.Add("\\" + c);
                else if (c == '\\') charList.Add("\\" + c);
                else if (c > '\u001f') charList.Add(c.ToString());
                else charList.Add("\\u" + ((int)c).ToString("x4"));

            }

            // Joining the pieces and adding the surrounding quotes happens once at the end, so an
            // empty input gives "".
            return "\"" + String.Join("", charList.ToArray()) + "\"";
        }
    }
}
