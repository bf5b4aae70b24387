/// <summary>
/// Points a ViRefPtr at an entity, then calls _ClearReference and drops the local.
/// </summary>
public class Demo_RefPtr
{
	private class Entity : ViRefObj
	{

	}

	public static void Test()
	{
		Entity entity = new Entity();

		ViRefPtr<Entity> refPtr = new ViRefPtr<Entity>();
		refPtr.Obj = entity;

		entity._ClearReference();
		entity = null;
	}
}
