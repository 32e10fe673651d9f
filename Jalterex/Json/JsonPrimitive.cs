/*
 * Wraps a string, int, double or bool in the matching JSON value type, picked by constructor
 * overload, and saves it by delegating to that value.
 */
using System.IO;

namespace Jalterex.Json
{
    public sealed class JsonPrimitive : JsonValue
    {
        /// <summary>
        /// Assigned by every constructor, so Save never finds it null.
        /// </summary>
        private JsonValue _wrappee;

        public JsonPrimitive(string value)
        {
            _wrappee = new JsonString(value);
        }

        public JsonPrimitive(int value)
        {
            _wrappee = new JsonNumber(value);
        }

        public JsonPrimitive(double value)
        {
            _wrappee = new JsonNumber(value);
        }

        public JsonPrimitive(bool value)
        {
            _wrappee = new JsonBoolean(value);
        }

        public override void Save(TextWriter writer)
        {
            _wrappee.Save(writer);
        }
    }
}
