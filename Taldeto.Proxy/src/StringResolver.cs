// Stand-in for the product's hidden texts: the texts stay hidden, so Resolve gives back the id as text.
internal sealed class StringResolver
{
    public StringResolver()
    {
    }

    internal static string Resolve(int id)
    {
        return id.ToString();
    }
}
