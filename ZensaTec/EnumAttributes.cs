/*
 * Carries the description and category text that GetAllDesc reads.
 */
namespace ZensaTec
{
    public class EnumAttributes
    {
        public string Desc { get; set; }

        public string CateId { get; set; }
    }
}
