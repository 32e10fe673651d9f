using System;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    /// <summary>
    /// AllowMultiple is false, so a member carries at most one localized category.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class ResourceCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        /// <summary>
        /// Defines the resourceBaseName field.
        /// </summary>
        private string resourceBaseName = "Properties.Resources";

        /// <summary>
        /// Defines the type field.
        /// </summary>
        private Type type;

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceCategoryAttribute"/> class.
        /// </summary>
        /// <param name="category">The category<see cref="string"/></param>
        /// <param name="type">The type whose assembly holds the resources<see cref="Type"/></param>
        public ResourceCategoryAttribute(string category, Type type)
            : base(category)
        {
            // The type only locates the assembly whose resources are read; a null type fails once
            // the category text is first resolved.
            this.type = type;
        }

        /// <summary>
        /// Gets or sets the ResourceBaseName.
        /// </summary>
        public string ResourceBaseName
        {
            get
            {
                return this.resourceBaseName;
            }

            // Null or empty input is ignored, so the base name can never be cleared back to an
            // empty value.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.resourceBaseName = value;
                }
            }
        }

        /// <summary>
        /// The GetLocalizedString.
        /// </summary>
        /// <param name="value">The value<see cref="string"/></param>
        /// <returns>The <see cref="string"/>.</returns>
        protected override string GetLocalizedString(string value)
        {
            // A new ResourceManager is built on each call, picking up a ResourceBaseName changed
            // after construction.
            Assembly assembly = Assembly.GetAssembly(this.type);
            ResourceManager resourceManager = new ResourceManager(assembly.GetName().Name + "." + this.resourceBaseName, assembly);

            // The lookup uses the category name as the resource key; a missing key yields null.
            return resourceManager.GetString(this.Category);
        }
    }
}
