/*
 * Pins the character-trait helpers and the open-mode translation to fixed expected values, with
 * the trait checks centered on keeping the end-of-file value -1 apart from real characters.
 */
using Xunit;

public unsafe class TraitsTests
{
    [Fact]
    public void CharacterTraitsKeepEndOfFileApart()
    {
        int eof = -1, a = 'a', zero = 0;
        // NotEndOfFile yields 0 for end-of-file and the value itself otherwise, so an input of 0
        // also yields 0.
        Assert.Equal(0, Module1.NotEndOfFile(&eof));
        Assert.Equal('a', Module1.NotEndOfFile(&a));
        Assert.Equal(0, Module1.NotEndOfFile(&zero));

        sbyte high = unchecked((sbyte)0xFF), x = (sbyte)'x', y = (sbyte)'y';
        // The byte 0xFF widens to 255, not -1, so it never compares equal to end-of-file.
        Assert.Equal(255, Module1.ToIntType(&high));
        int meta = 255;
        Assert.Equal(high, Module1.ToCharType(&meta));
        Assert.False(Module1.IntTypeEquals(&eof, &meta));
        Assert.True(Module1.CharEquals(&x, &x));
        Assert.False(Module1.CharEquals(&x, &y));
    }

    [Fact]
    public void OpenModesTranslate()
    {
        Assert.Equal(6, Module1.TranslateOpenMode(0));
        Assert.Equal(2, Module1.TranslateOpenMode(1));
        Assert.Equal(4, Module1.TranslateOpenMode(2));
        Assert.Equal(0, Module1.TranslateOpenMode(3));
        Assert.Equal(22, Module1.TranslateOpenMode(4));
        Assert.Equal(14, Module1.TranslateOpenMode(8));
    }
}
