/// <summary>
/// The code's hidden-string accessor. The hidden texts stay hidden: bxr gives back an opaque name
/// made from the id only ("s" + id, a valid XML name), never the text.
/// </summary>
public static class fa
{
    public static string bxr(string s, int id)
    {
        return "s" + id;
    }
}
