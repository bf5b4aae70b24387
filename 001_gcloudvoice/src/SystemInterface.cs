/// <summary>
/// Small host interfaces: loading one section of a file, writing lines and bytes to a stream, and
/// two per-frame callbacks that share the same Update(deltaTime) shape.
/// </summary>
public interface SealedDataLoaderInterface
{
    void Load(string file, string section);
}

public interface StreamWriterInterface
{
    void Flush();
    void Close();
    void WriteLine(string InText);
    void WriteBytes(byte[] InBytes, int count);
}

public interface TickInterface
{
    void Update(float deltaTime);
}

public interface UpdatableInterface
{
    void Update(float deltaTime);
}
