/// <summary>
/// Base for visual effects. Every lifecycle hook is a virtual no-op, so a subclass overrides only
/// the calls it handles, such as Init, SetLevel, Stop or Destroy.
/// </summary>
public abstract class EffectInterface : ViDeletableInterface
{
	public virtual void End()
	{

	}

	public virtual void Destroy() 
	{ 
	
	}

	public virtual void SetActive( bool visiable ) 
	{ 

	}

	public virtual void SetLevel( int level )
	{
	}

	public virtual void Init( ViProvider<ViInt3> from, ViProvider<ViInt3> to )
	{

	}

	public virtual void ReBack()
	{

	}

	public virtual void Stop()
	{
	}

	public virtual void EndDestroy()
	{
	}

	public virtual void ImmediateDel()
	{
	}
}
