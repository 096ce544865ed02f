/*
 * Holds one enumeration member's numeric value, name and its default, simplified Chinese,
 * traditional Chinese and English labels, as built by ToEntities.
 */
namespace ZensaTec
{
    /// <summary>
    /// 枚举实体类
    /// </summary>
    public class EnumEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string DescDef { get; set; }

        public string DescCH { get; set; }

        public string DescCHT { get; set; }

        public string DescEn { get; set; }

    }
}
