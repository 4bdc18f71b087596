/// <summary>
/// Returns a string whose characters are each XORed with the key's low 16 bits.
/// </summary>
internal sealed class StringCipher
{
    public static string XorChars(string text, int key)
    {
        char[] chars = text.ToCharArray();
        for (int index = chars.Length - 1; index >= 0; index--)
        {
            // XOR undoes itself, so applying the method twice with one key restores the text.
            chars[index] = (char)(chars[index] ^ key);
        }
        return new string(chars);
    }

    public StringCipher()
    {
    }
}
