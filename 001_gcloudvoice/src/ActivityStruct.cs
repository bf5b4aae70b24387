/*
 * Activity data record: a description, active date and time windows, a type, and up to eight
 * content entries, each with its own type, value, five miscellaneous values, a count and five item
 * counts.
 */
using UnityEngine;

public class ActivityStruct : ViSealedData
{
    public class ContentStruct
    {
        private static readonly uint MISC_VALUE_MAX = 5;
        private static readonly uint ITEM_COUNT_MAX = 5;

        public string Desc;
        public ViEnum32<ActivityContentType> Type;
        public int Value;
        public ViStaticArray<ViMiscInt32> MiscValues = new ViStaticArray<ViMiscInt32>(MISC_VALUE_MAX);
        public int Count;
        public ViStaticArray<ItemCountStruct> Items = new ViStaticArray<ItemCountStruct>(ITEM_COUNT_MAX);
    }

    private static readonly uint CONTENT_COUNT_MAX = 8;

    public string Desc;
    public ViActiveDurationDate Date;
    public ViActiveDurationTime Time;
    public ViEnum32<ActivityType> Type;
    public ViStaticArray<ContentStruct> Contents = new ViStaticArray<ContentStruct>(CONTENT_COUNT_MAX);

    /// <summary>
    /// Only Date and Time are formatted here; the content entries are left as they are.
    /// </summary>
    public override void Format()
    {
        Date.Format();
        Time.Format();
    }
}
