/*
 * Exchange activity record: a description, an active date range and up to five exchanges, each
 * with up to three source item counts and one destination item count, plus Count and MaxCount
 * integers.
 */
using UnityEngine;

public class ExchangeActivityStruct : ViSealedData
{
    public class ContentStruct
    {
        private static readonly uint ITEM_COUNT_MAX = 3;

        public ItemCountStruct DesItem;
        public ViStaticArray<ItemCountStruct> SrcItems = new ViStaticArray<ItemCountStruct>(ITEM_COUNT_MAX);
        public int Count;
        public int MaxCount;
    }

    private static readonly uint EXCHANGE_COUNT_MAX = 5;

    public string Desc;
    public ViActiveDurationDate Date;
    public ViStaticArray<ContentStruct> Contents = new ViStaticArray<ContentStruct>(EXCHANGE_COUNT_MAX);

    public override void Format()
    {
        Date.Format();
    }
}
