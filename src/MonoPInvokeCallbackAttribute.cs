/// <summary>
/// Attribute whose constructor takes a type and stores nothing.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}
