using UnityEngine;
public class OffSetVector3Provider : ViProvider<ViInt3>
{
    private ViInt3 _offset;
    private ViProvider<ViInt3> _targetProvider;

    /// <summary>
    /// Leaves the target null and the offset at its default until SetValue is called.
    /// </summary>
    public OffSetVector3Provider()
    {
    }

    public OffSetVector3Provider(ViProvider<ViInt3> provider, ViInt3 offset)
    {
        _targetProvider = provider;
        _offset = offset;
    }

    public override ViInt3 Value
    {
        get
        {
            // With no target, only the offset is returned. Otherwise the target is read on each
            // get and the offset is added.
            return null != _targetProvider ? _targetProvider.Value + _offset : _offset;
        }
    }

    public void SetValue(ViProvider<ViInt3> provider, ViInt3 offset)
    {
        _targetProvider = provider;
        _offset = offset;
    }
}
