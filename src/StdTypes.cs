/*
 * Declares fixed-size value types with no fields so that managed code can allocate, embed and pass
 * native C++ library and runtime objects by pointer without knowing their members. Each struct
 * carries only a StructLayout size. Slots of that size, on the stack or the heap, are handed to
 * Module1's functions, which read and write the bytes themselves. A wrong size therefore shifts
 * every later field of any struct that embeds one. The two pair types and __std_exception_data
 * declare fields because the tests read them directly.
 */
using System.Runtime.InteropServices;

// C++ standard-library objects as the Microsoft compiler lays them out on x64. Only their sizes
// matter here: Module1 reaches their fields through raw offsets.
namespace std
{
    // basic_string<char> and basic_string<wchar_t>: a 16-byte buffer-or-pointer, the size at 16
    // and the capacity at 24.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct dq { }

    /// <summary>
    /// Both strings are 16 + 8 + 8 bytes. A short string lives in the 16-byte area itself: at most
    /// 15 narrow or 7 wide characters plus the terminator. A longer one moves to the heap, and its
    /// pointer sits in the first 8 bytes of that area.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct dr { }

    // _String_val<char> and _String_val<wchar_t>, with their buffer-or-pointer union.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct gt
    {
        /// <summary>
        /// The union fills offsets 0 to 15, which is why the size field lands at 16 and the
        /// capacity at 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct _Bxty { }
    }

    /// <summary>
    /// Same 32 bytes as the other _String_val. Each declares its own nested union, and the two
    /// unions are separate types of equal size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct gs
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct _Bxty { }
    }

    // The allocator and _String_val pairs of the two strings.
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct gp { }

    /// <summary>
    /// The allocator in each pair is empty and takes no room, so the pair stays at the 32 bytes of
    /// the _String_val it wraps.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct go { }

    // allocator<char>, allocator<wchar_t>.
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct hc { }

    /// <summary>
    /// Size 1 rather than 0 because every object needs at least one byte. Inside the compressed
    /// pairs above, an allocator adds nothing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct hb { }

    // Vectors (first, last, end pointers): vector<Iptcdatum>, then double, float, int, short,
    // Rational, URational, byte, uint and ushort.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct IptcdatumVector { }

    /// <summary>
    /// 24 bytes is three 8-byte pointers. The element count is (last − first) / element size, so
    /// three doubles span 24 bytes from first to last.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24D { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24E { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24F { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24G { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24H { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24I { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24J { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24K { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct OpaqueBlock24L { }

    // _Vector_val of the vectors above, in the same order.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct IptcdatumVectorVal { }

    /// <summary>
    /// A _Vector_val holds the same three pointers, so it is the same 24 bytes as its vector.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct im { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ip { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct np { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct nr { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct iu { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ir { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct op { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct nu { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct nw { }

    // Allocator and _Vector_val pairs: double, float, int, short, Rational, URational, uint, ushort.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct iy { }

    /// <summary>
    /// The empty allocator again costs nothing in the pair, so each pair stays at 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct iz { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ny { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct nz { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct jb { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ja { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct oa { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ob { }

    // Allocators, same order.
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct io { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct iq { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct nq { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct nt { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct iv { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct it { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct nv { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct nx { }

    // _Tidy_guard of each vector, same order: the vector to tidy, or null.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DoubleTidyGuard { }

    /// <summary>
    /// One pointer each. While a guard is non-null, its destruction tidies the vector it points to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FloatTidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntTidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShortTidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WordATidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct WordBTidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UIntTidyGuard { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct UShortTidyGuard { }

    // Iterators, one pointer each: Iptcdatum (eh, bt), the vectors (ic ie nl nm ig ih nn no),
    // Xmpdatum (mz, na) and the Exifdatum list (el, bu, gx).
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct eh { }

    /// <summary>
    /// These are bare pointers with no checking fields. An Iptcdatum iterator moves 24 bytes per
    /// element, and a list iterator moves by following the node's next pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bt { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ic { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ie { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct nl { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct nm { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ig { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ih { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct nn { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct no { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct mz { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct na { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct el { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bu { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct gx { }

    // list<Exifdatum>, its _List_val (head node pointer, size) and a node (next, prev, then the
    // Exifdatum at 16).
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ExifdatumList { }

    /// <summary>
    /// Head pointer at 0 and element count at 8, 16 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ExifdatumListVal { }

    /// <summary>
    /// 40 bytes = next 8 + prev 8, which leaves 24 bytes for the Exifdatum that starts at offset
    /// 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ExifdatumListNode { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ej { }

    // Rational and URational: pair<int32, int32> and pair<uint32, uint32>.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OpaqueWord8A
    {
        /// <summary>
        /// Numerator at offset 0, denominator at offset 4. ByteOrderTests write them as two
        /// separate 4-byte words in that order.
        /// </summary>
        internal int first;
        internal int second;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OpaqueWord8B
    {
        /// <summary>
        /// Unsigned, so 0xFFFFFFFF reads back as 4294967295 and not as −1.
        /// </summary>
        internal uint first;
        internal uint second;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct OpaqueBlock16C { }

    // auto_ptr<Image> and its auto_ptr_ref, auto_ptr<Value> and its auto_ptr_ref.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ImageAutoPtr { }

    /// <summary>
    /// An auto_ptr is only its raw pointer, so it takes 8 bytes; the _ref form wraps the same
    /// pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ImageAutoPtrRef { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ValueAutoPtr { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ValueAutoPtrRef { }

    // Streams, sized as the runtime stand-in (stubs/msvc) keeps them: an ostream or istream is its
    // virtual-base table pointer followed by its basic_ios.
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct ostream { }

    /// <summary>
    /// 48 = 8 for the virtual-base table pointer + 40 for the basic_ios that follows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct istream { }

    /// <summary>
    /// The ios_base's 16 bytes + 24 more. StreamTests read its flags as the int at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ios { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct streambuf { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ios_base
    {
        /// <summary>
        /// Same 40 bytes as system_error.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 40)]
        internal struct failure { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct streampos { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Locinfo { }

    // Exceptions: the vftable pointer, then __std_exception_data at 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct exception { }

    /// <summary>
    /// Derived exceptions add no fields, so each stays at 24 bytes: vftable 8 + data 16. That is
    /// why ExceptionTests can cast one 24-byte object to each of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_alloc { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_array_new_length { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct runtime_error { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct range_error { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_cast { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_weak_ptr { }

    /// <summary>
    /// Adds 16 bytes after the 24-byte exception base.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct _System_error { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct system_error { }

    /// <summary>
    /// Two pointers, 16 bytes. ExceptionTests fill them as the object and a pointer to its use
    /// count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct exception_ptr { }

    // Empty tags.
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct cw { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct dz { }

    /// <summary>
    /// Tags only select a constructor overload and carry no data. Size 1 keeps them addressable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Zero_then_variadic_args_t { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _One_then_variadic_args_t { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Value_init_tag { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Equal_allocators { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Container_base0 { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Iterator_base0 { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Fake_allocator { }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Fake_proxy_ptr_impl { }

    /// <summary>
    /// Unlike _Iterator_base0, this one holds a pointer, so it takes 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Iterator_base12 { }
}

namespace msclr.interop.details
{
    // The char buffer of the marshalling helpers: one pointer.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct nb { }
}

namespace f
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct __clr_placement_new_t { }
}

namespace k
{
    /// <summary>
    /// A one-byte tag with the same name as the one in namespace f, but it is a distinct type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct __clr_placement_new_t { }
}

/// <summary>
/// One 8-byte slot. ModuleStartupTests read a language-support object through it to get the
/// load-error message.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GcHandleBox { }

/// <summary>
/// The same 8 bytes as ImageAutoPtr, which is why ImageTests cast a wrapper to both ImageAutoPtr
/// and HIMAGE__.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ImageWrapper { }

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HIMAGE__ { }

/// <summary>
/// Pointer at 0 and flag at 8, padded to 16 so that the exceptions embedding it keep 8-byte
/// alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct __std_exception_data
{
    /// <summary>
    /// The message text. ExceptionTests expect it to be null after any exception destructor runs.
    /// </summary>
    internal sbyte* _What;
    /// <summary>
    /// True when the exception owns _What. Copying an owned message duplicates the text and
    /// destruction frees it; a borrowed message is only dropped.
    /// </summary>
    internal bool _DoFree;
}

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct _Cvtvec { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _Mbstatet { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo { }

/// <summary>
/// Two pointers, 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS { }

/// <summary>
/// Native startup moves from uninitialized through initializing to initialized. ModuleStartupTests
/// expect initialized after a load and uninitialized after an unload.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}
