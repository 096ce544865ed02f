/*
 * Reads text labels attached to enumeration fields through reflection. The two
 * GetLocalizedDescription overloads find the field named by the value and read its
 * LocalizedDescriptionAttribute entries. The per-language shortcuts and ToEntities go through
 * those overloads, while ToDictionary reads the attributes itself and keys the result by field
 * name. GetAllDesc instead reads the standard DescriptionAttribute and CategoryAttribute,
 * splitting a combined flags value into its member names.
 */
using System.ComponentModel;
using System.Reflection;

namespace ZensaTec
{
    public static class EnumExtension
    {
        /// <summary>
        /// 获取枚举指定语言的描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        public static string GetLocalizedDescription(this Enum value, LocalizedLanguageEnum language)
        {
            try
            {
                // For a combined flags value or an undefined number, ToString gives text such as
                // "A, B" or "7", so no field is found; the null chain then returns that same text.
                FieldInfo field = value.GetType().GetField(value.ToString());

                // An entry for the requested language is taken before a Def entry, whatever
                // order reflection returns them in; Def is the fallback.
                return field?.GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false)
                    .Cast<LocalizedDescriptionAttribute>()
                    .OrderBy(a => a.Language != language)
                    .FirstOrDefault(a => a.Language == language || a.Language == LocalizedLanguageEnum.Def)?.Description ?? value.ToString();
            }
            catch
            {
                // A thrown exception gives an empty string, whereas a field with no matching
                // attribute gives the member name.
                return string.Empty;
            }
        }

        /// <summary>
        /// Only Def-language attributes are considered, so a field that carries only
        /// language-specific labels comes back as its member name.
        /// </summary>
        public static string GetLocalizedDescription(this Enum value)
        {
            try
            {
                FieldInfo field = value.GetType().GetField(value.ToString());

                return field?.GetCustomAttributes(typeof(LocalizedDescriptionAttribute), false)
                    .Cast<LocalizedDescriptionAttribute>()
                    .FirstOrDefault(a => a.Language == LocalizedLanguageEnum.Def)?.Description ?? value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 枚举类型转换列表
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public static Dictionary<string, string> ToDictionary(Type enumType, LocalizedLanguageEnum? lang = LocalizedLanguageEnum.Def)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // GetFields also returns the enum's instance field that holds the underlying integer;
            // its FieldType is not an enum, so the IsEnum check skips it.
            foreach (var field in enumType.GetFields())
            {
                if (field.FieldType.IsEnum)
                {
                    try
                    {
                        // Requires an exact language match with no fallback to Def. Asking for CHS
                        // on a field that has only a Def label maps it to its field name, and a
                        // null lang matches nothing.
                        var attr = field.GetCustomAttributes(
                            typeof(LocalizedDescriptionAttribute), false)?
                            .Cast<LocalizedDescriptionAttribute>()?
                            .FirstOrDefault(a => a.Language == lang);

                        // Keys are field names, so two names sharing one number each get their own
                        // entry.
                        dict.Add(field.Name, attr?.Description ?? field.Name);
                    }
                    catch { }
                }
            }
            return dict;
        }

        /// <summary>
        /// 转换成下拉列表实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static List<EnumEntity> ToEntities<T>() where T : Enum
        {
            // Convert.ToInt32 throws for values outside the int range, for example a long-based
            // enum member above int.MaxValue, and that exception is not caught here.
            return Enum.GetValues(typeof(T))
                .Cast<T>()
                .Select(e => new EnumEntity
                {
                    Id = Convert.ToInt32(e),
                    Name = e.ToString(),
                    DescDef = e.GetLocalizedDescription(LocalizedLanguageEnum.Def),
                    DescCH = e.GetLocalizedDescription(LocalizedLanguageEnum.CHS),
                    DescCHT = e.GetLocalizedDescription(LocalizedLanguageEnum.CHT),
                    DescEn = e.GetLocalizedDescription(LocalizedLanguageEnum.en),
                })
                .ToList();
        }

        public static string GetDescDefault(this Enum value)
        {
            return GetLocalizedDescription(value);
        }

        /// <summary>
        /// 获取LocalizedDescriptionAttribute里的描述
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescCH(this Enum value)
        {
            // Follows the language overload's rules, so a field with only a Def label returns that
            // label here.
            return GetLocalizedDescription(value, LocalizedLanguageEnum.CHS);
        }

        public static string GetDescCHT(this Enum value)
        {
            return GetLocalizedDescription(value, LocalizedLanguageEnum.CHT);
        }

        public static string GetDescEn(this Enum value)
        {
            return GetLocalizedDescription(value, LocalizedLanguageEnum.en);
        }

        /// <summary>
        /// 对枚举的 Description 和 分类 进行取值，支持以下形式：
        /// var v = StatusEnum.aaa | StatusEnum.bbb;
        /// 组合值时，以最后一个取到的字段为准。
        /// !!! 并不会连接所有出现的 Description 和 分类
        /// </summary>
        /// <param name="this">枚举类型</param>
        /// <returns>包含 Description 和 分类 的结果，未取到的项为空字符串。</returns>
        public static EnumAttributes GetAllDesc(this Enum @this)
        {
            // Desc and CateId stay null unless at least one name resolves to a field.
            EnumAttributes enumAttributes = new EnumAttributes();

            try
            {
                // 0 - 以 ',' 进行分隔枚举 ToString(); 
                string[] enumTypes = @this.ToString().Split(',');

                // 1 - 取到枚举的类型信息;
                System.Type type = @this.GetType();

                // Each resolved field overwrites both properties. For A|B where only A has a
                // Description, Desc ends as an empty string, because B is read last.
                for (int i = 0; i < enumTypes.Length; ++i)
                {
                    // 2 - 取到类型信息中的枚举字段信息;
                    FieldInfo field = type.GetField(enumTypes[i].Trim());
                    if (field != null)
                    {
                        // 3 - 从字段信息中取到描述信息
                        try
                        {
                            enumAttributes.Desc = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute), false) is DescriptionAttribute att ? att.Description : string.Empty;
                        }
                        catch
                        { }

                        try
                        {
                            enumAttributes.CateId = Attribute.GetCustomAttribute(field, typeof(CategoryAttribute), false) is CategoryAttribute cat ? cat.Category : string.Empty;
                        }
                        catch
                        { }
                    }
                }
            }
            catch (Exception ex)
            {
                NLogHelper.Error(ex);
            }

            return enumAttributes;
        }
    }
}
