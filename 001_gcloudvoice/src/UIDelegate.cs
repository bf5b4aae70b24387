/// <summary>
/// Callback shapes for UI events taking zero to three arguments, plus one that returns a bool.
/// </summary>
public static class UIDelegate
{
    public delegate bool BoolDele();
    public delegate void Dele();
    public delegate void Dele<T0>(T0 t0);
    public delegate void Dele<T0, T1>(T0 t0, T1 t1);
    public delegate void Dele<T0, T1, T2>(T0 t0, T1 t1, T2 t2);
}
