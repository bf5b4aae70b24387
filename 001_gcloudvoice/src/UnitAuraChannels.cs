/*
 * Maps channel IDs to UnitAuraChannel lists for one unit and creates a channel on its first
 * Attach. Attach returns whether the node is now the head, which is true for a new channel. Calls
 * naming an unknown channel return false or do nothing.
 */
using System.Collections.Generic;

public class UnitAuraChannels
{
    private Dictionary<int, UnitAuraChannel> _auraChannels = new Dictionary<int, UnitAuraChannel>();

    public UnitAuraChannels()
    {

    }

    public bool Attach(int channel, ViDoubleLinkNode2<UnitAura> node)
    {
        if(_auraChannels.ContainsKey(channel)) 
        {
            return _auraChannels[channel].Attach(node);
        }

        UnitAuraChannel auraChannel = new UnitAuraChannel();
        auraChannel.Attach(node);

        _auraChannels[channel] = auraChannel;

        return true;
    }

    public void Detach(int channel, ViDoubleLinkNode2<UnitAura> node)
    {
        if(_auraChannels.ContainsKey(channel)) 
        {
            _auraChannels[channel].Detach(node);
        }
    }

    public bool IsHead(UnitAura aura, int channel)
    {
        if(_auraChannels.ContainsKey(channel)) 
        {
            return _auraChannels[channel].GetHead() == aura;
        }

        return false;
    }

    public void OpenChannelAura(int channel)
    {
        if(_auraChannels.ContainsKey(channel)) 
        {
            _auraChannels[channel].OpenChannelAura();
        }
    }

    public void CloseChannelAura(int channel)
    {
        if(_auraChannels.ContainsKey(channel)) 
        {
            _auraChannels[channel].CloseChannelAura();
        }
    }
}
