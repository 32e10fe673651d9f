/*
 * Display-name attribute whose text is a resource key. On first read, the key is looked up in the
 * resource set named by the given type's assembly name plus "." plus ResourceBaseName, by default
 * "<assembly name>.Properties.Resources".
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceDisplayNameAttribute : DisplayNameAttribute
    {
        private bool localized;
        private Type type;

        public override string DisplayName
        {
            get
            {
                // The lookup runs once; after that DisplayNameValue holds the translated text
                // rather than the resource key, or the key itself when it has no entry.
                if (!localized)
                {
                    localized = true;
                    Assembly a = Assembly.GetAssembly(type);
                    ResourceManager rm = new ResourceManager(a.GetName().Name + "." + resourceBaseName, a);
                    DisplayNameValue = rm.GetString(DisplayNameValue) ?? DisplayNameValue;
                }
                return base.DisplayName;
            }
        }

        private string resourceBaseName = "Properties.Resources";

        /// <summary>
        /// Null or empty values are ignored, keeping the previous name. Because the lookup runs
        /// only once, a change made after DisplayName was first read has no effect.
        /// </summary>
        public string ResourceBaseName
        {
            get { return resourceBaseName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    resourceBaseName = value;
            }
        }    

        public ResourceDisplayNameAttribute(string displayName, Type type)  : base(displayName)
        {
            this.type = type;
        }
    }
}
