/*
 * Sealed config data for a special tip: screen offset, lifespan and text.
 */
using ViGraphics;
using ViUI;


public class AmateurSpecialTipConf : ViSealedData
{
    public int OffsetX;
    public int OffsetY;
    public int Lifespan;
    public string szTipText;
}
