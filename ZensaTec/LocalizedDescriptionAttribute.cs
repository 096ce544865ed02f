namespace ZensaTec
{
    /// <summary>
    /// Applies only to fields, and AllowMultiple lets one enumeration member carry a separate label
    /// per language.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedLanguageEnum Language { get; }

        public string Description { get; }

        public LocalizedDescriptionAttribute(LocalizedLanguageEnum language, string description)
        {
            Description = description;
            Language = language;
        }

        /// <summary>
        /// Labels created without a language are tagged Def, which the default-language lookups
        /// match.
        /// </summary>
        public LocalizedDescriptionAttribute(string description)
        {
            Description = description;
            Language = LocalizedLanguageEnum.Def;
        }
    }
}
