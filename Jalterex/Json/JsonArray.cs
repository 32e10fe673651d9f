/*
 * Holds an ordered list of JSON values and writes them out as a JSON array. The typed Add
 * overloads wrap strings, numbers and booleans in the matching value classes before appending.
 * Save then writes each element through its own Save, in insertion order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json
{
    public sealed class JsonArray : JsonValue
    {
        private List<JsonValue> _list = new List<JsonValue>();

        public void Add(JsonValue value)
        {
            _list.Add(value);
        }

        public void Add(String value)
        {
            Add(new JsonString(value));
        }

        public void Add(int value)
        {
            Add(new JsonNumber(value));
        }

        public void Add(double value)
        {
            Add(new JsonNumber(value));
        }

        public void Add(bool value)
        {
            Add(new JsonBoolean(value));
        }

        public override void Save(TextWriter writer)
        {
            writer.Write("[");
            for (int i= 0; i< _list.Count; i++)  
            {
                // A comma goes before every element except the first, so an empty list writes []
                // and a single element gets no separator.
                if( i > 0 )
                {
                    writer.Write(",");
                }
                _list[i].Save(writer);
            }
            writer.Write("]");
        }
    }
}
