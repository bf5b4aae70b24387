/// <summary>
/// Smooths a moving point: StopAt places it, SetSample sets how far it may lag behind and how long
/// it takes to catch up.
/// </summary>
public class ViVector3Interpolation
{
	private ViVector3 _value;
	private ViVector3 _target;
	private float _sampleDistance;
	private float _sampleDuration;

	public ViVector3Interpolation()
	{
	}

	public void StopAt(ViVector3 pos)
	{
		_value = pos;
		_target = pos;
	}

	public void SetSample(float distance, float duration)
	{
		_sampleDistance = distance;
		_sampleDuration = duration;
	}
}
