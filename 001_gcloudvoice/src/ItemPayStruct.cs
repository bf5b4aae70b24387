/*
 * One payment option, made of a currency type, an amount and a discount percentage.
 */
using System;

public class ItemPayStruct
{
    public ViEnum32<ItemPayType> Type;
    public int Value;
    public int DiscountPerc;
}
