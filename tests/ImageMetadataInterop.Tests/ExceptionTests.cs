/*
 * Checks who owns an exception message. Copying an owned message duplicates the text and the
 * destructors free the copy, while a borrowed message is only dropped. Also checks that assigning
 * an exception_ptr adds a use and releases whatever the target held before.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ExceptionTests
{
    /// <summary>
    /// Mirrors the 24-byte exception layout, vftable pointer then the data at 8, so the destructors
    /// find _What and _DoFree where they expect them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct ExceptionObject
    {
        public long vftable;
        public __std_exception_data data;
    }

    [Fact]
    public void AnOwnedMessageIsFreedAndABorrowedOneLeftAlone()
    {
        var text = stackalloc sbyte[5] { (sbyte)'b', (sbyte)'o', (sbyte)'o', (sbyte)'m', 0 };
        var source = new __std_exception_data { _What = text, _DoFree = true };
        var owned = new ExceptionObject();
        // With _DoFree set, the copy gets its own string, so destroying it never touches the stack
        // text.
        Module1.__std_exception_copy(&source, &owned.data);
        Assert.True(owned.data._DoFree);
        Assert.True(owned.data._What != text);
        Module1.DestroyRangeError((std.range_error*)&owned);
        Assert.True(owned.data._What == null);
        Assert.False(owned.data._DoFree);

        var borrowed = new ExceptionObject { data = new __std_exception_data { _What = text, _DoFree = false } };
        // The destructor clears the borrowed pointer without freeing it, so the stack string is
        // still readable afterward.
        Module1.DestroyBadArrayNewLength((std.bad_array_new_length*)&borrowed);
        Assert.True(borrowed.data._What == null);
        Assert.Equal("boom", new string(text));

        // Reset because the previous destructor set it to null.
        borrowed.data._What = text;
        Module1.DestroyIosFailure((std.ios_base.failure*)&borrowed);
        Module1.DestroyBadCast((std.bad_cast*)&borrowed);
        Module1.DestroyBadWeakPtr((std.bad_weak_ptr*)&borrowed);
        Assert.Equal("boom", new string(text));
    }

    [Fact]
    public void AnAssignedExceptionPtrSharesTheObject()
    {
        // The runtime stand-in keeps an exception_ptr as the object and its use count.
        long* uses = (long*)Module1.@new(8);
        *uses = 1;
        // An exception_ptr is two longs here: the object, then a pointer to its use count.
        var source = stackalloc long[2] { (long)Module1.@new(16), (long)uses };
        var target = stackalloc long[2];
        Assert.True(Module1.AssignExceptionPtr((std.exception_ptr*)target, (std.exception_ptr*)source) == (std.exception_ptr*)target);
        Assert.Equal(source[0], target[0]);
        // Assignment shares the object and raises the count from 1 to 2. Destroying the target
        // brings it back to 1.
        Assert.Equal(2, *uses);
        Module1.DestroyExceptionPtr((std.exception_ptr*)target);
        Assert.Equal(1, *uses);

        // Assigning over a target that holds another exception releases that one.
        long* heldUses = (long*)Module1.@new(8);
        *heldUses = 2;
        // A count of 2 makes the release show up as a drop to 1 rather than as the object being
        // freed.
        var held = stackalloc long[2] { (long)Module1.@new(16), (long)heldUses };
        target[0] = held[0];
        target[1] = held[1];
        Module1.AssignExceptionPtr((std.exception_ptr*)target, (std.exception_ptr*)source);
        Assert.Equal(1, *heldUses);
        Assert.Equal(2, *uses);
        Module1.DestroyExceptionPtr((std.exception_ptr*)held);
        Module1.DestroyExceptionPtr((std.exception_ptr*)target);
        Module1.DestroyExceptionPtr((std.exception_ptr*)source);
    }
}
