namespace brareLor.Common
{
    /// <summary>
    /// The namespace EmailModule imports; it holds no shared members.
    /// </summary>
    internal static class CommonNamespace
    {
    }
}
