/// <summary>
/// An empty record: Read and Print do nothing, and SIZE is 0.
/// </summary>
public class CenterAppProperty
{

	public static readonly int INDEX_PROPERTY_COUNT = 0;
	public static readonly int SIZE = 0;

	public void Read( ViIStream IS )
	{
	}

	public void Print( string head , ViStringDictionaryStream OS )
	{
	}
}
