/*
 * Stand-in for the Microsoft C and C++ runtime on Linux: the members of it that the module calls,
 * and the two KERNEL32 calls EncodePointer and DecodePointer, each doing the work that the
 * Microsoft runtime does. It is not that runtime: it holds only what the module's code and its
 * tests call, and its stream objects keep only what those members read and write.
 *
 * Layouts (the C# side sizes std.ostream, std.ios, std.streambuf and std.ios_base to match):
 *   streambuf   the put area: first, next, last                              24 bytes
 *   ios_base    state, flags, width                                           16 bytes
 *   basic_ios   ios_base, the streambuf, the tied ostream, the fill character 40 bytes
 *   ostream     the virtual-base table pointer, then its basic_ios            48 bytes
 *   exception_ptr  the object, then its use count; both come from malloc and
 *                  are freed when the count falls to 0
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/random.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

/* EncodePointer and DecodePointer: a reversible mix with a secret chosen when the process loads
   this library. The encoded null is not null. */
static uintptr_t secret;

__attribute__((constructor)) static void choose_secret(void)
{
    if (getrandom(&secret, sizeof secret, 0) != sizeof secret)
        secret = (uintptr_t)time(NULL) ^ ((uintptr_t)getpid() << 20) ^ (uintptr_t)&secret;
    secret |= 1;
}

static unsigned shift(void) { return (unsigned)(secret % (8 * sizeof(uintptr_t))); }

static uintptr_t rotate_right(uintptr_t v, unsigned n)
{
    return n == 0 ? v : (v >> n) | (v << (8 * sizeof v - n));
}

EXPORT void *EncodePointer(void *ptr)
{
    return (void *)rotate_right((uintptr_t)ptr ^ secret, shift());
}

EXPORT void *DecodePointer(void *ptr)
{
    unsigned n = shift();
    return (void *)(rotate_right((uintptr_t)ptr, n == 0 ? 0 : 8 * sizeof(uintptr_t) - n) ^ secret);
}

/* wcslen: the module's wide characters are 16 bits. */
EXPORT size_t wcslen(const uint16_t *str)
{
    const uint16_t *end = str;
    while (*end)
        end++;
    return (size_t)(end - str);
}

/* A C++ throw cannot cross into Mono, so bad_alloc ends the process as an uncaught throw does. */
EXPORT void ThrowBadAlloc(void)
{
    fputs("terminate called after throwing an instance of 'std::bad_alloc'\n  what():  bad allocation\n", stderr);
    abort();
}

/* _cexit: the clean-up of exit without the exit; this runtime keeps no exit list of its own, so
   what is left is flushing the C streams. */
EXPORT void _cexit(void)
{
    fflush(NULL);
}

/* The message of a std::exception: a borrowed string, or a copy that the exception owns. */
typedef struct {
    const char *what;
    char do_free;
} exception_data;

EXPORT void __std_exception_copy(const exception_data *from, exception_data *to)
{
    if (!from->do_free || !from->what) {
        to->what = from->what;
        to->do_free = 0;
        return;
    }
    size_t size = strlen(from->what) + 1;
    char *copy = malloc(size);
    if (!copy)
        return;
    memcpy(copy, from->what, size);
    to->what = copy;
    to->do_free = 1;
}

EXPORT void __std_exception_destroy(exception_data *data)
{
    if (data->do_free)
        free((void *)data->what);
    data->what = NULL;
    data->do_free = 0;
}

typedef struct {
    void *object;
    long *uses;
} exception_ptr;

/* Copy-constructs *dest from *src: both then share the object. */
EXPORT void __ExceptionPtrCopy(exception_ptr *dest, const exception_ptr *src)
{
    *dest = *src;
    if (dest->uses)
        __atomic_add_fetch(dest->uses, 1, __ATOMIC_SEQ_CST);
}

EXPORT void __ExceptionPtrDestroy(exception_ptr *ptr)
{
    if (ptr->uses && __atomic_sub_fetch(ptr->uses, 1, __ATOMIC_SEQ_CST) == 0) {
        free(ptr->object);
        free(ptr->uses);
    }
}

/* Assigns *src to *dest: dest shares src's object and lets go of the one it held. */
EXPORT void __ExceptionPtrAssign(exception_ptr *dest, const exception_ptr *src)
{
    exception_ptr held = *dest;
    __ExceptionPtrCopy(dest, src);
    __ExceptionPtrDestroy(&held);
}

/* Streams. */
enum { goodbit = 0, eofbit = 1, failbit = 2, badbit = 4, statmask = 0x17 };
enum { skipws = 0x1, unitbuf = 0x2, dec = 0x200 };

typedef struct {
    char *first, *next, *last;
} streambuf;

typedef struct {
    int state;
    int flags;
    int64_t width;
} ios_base;

typedef struct ostream ostream;

typedef struct {
    ios_base base;
    streambuf *buf;
    ostream *tie;
    char fill;
} basic_ios;

struct ostream {
    const int *vbtable;
    basic_ios ios;
};

static const int ostream_vbtable[2] = {0, offsetof(ostream, ios)};

static basic_ios *ios_of(ostream *os) { return (basic_ios *)((char *)os + os->vbtable[1]); }

EXPORT streambuf *ConstructStreambuf(streambuf *sb)
{
    sb->first = sb->next = sb->last = NULL;
    return sb;
}

/* The put area is the caller's memory: nothing is freed. */
EXPORT void DestroyStreambuf(streambuf *sb)
{
    sb->first = sb->next = sb->last = NULL;
}

EXPORT void StreambufSetp(streambuf *sb, char *first, char *next, char *last)
{
    sb->first = first;
    sb->next = next;
    sb->last = last;
}

/* sputn: writes what fits and tells how much that was. */
EXPORT int64_t StreambufTransfer(streambuf *sb, const char *ptr, int64_t count)
{
    int64_t room = sb->next ? sb->last - sb->next : 0;
    if (count > room)
        count = room;
    if (count > 0) {
        memcpy(sb->next, ptr, (size_t)count);
        sb->next += count;
    }
    return count < 0 ? 0 : count;
}

/* sputc: the character as an int_type, or eof when the put area is full. */
EXPORT int StreambufPutChar(streambuf *sb, char ch)
{
    if (!sb->next || sb->next >= sb->last)
        return -1;
    *sb->next++ = ch;
    return (unsigned char)ch;
}

/* The constructor that the compiler calls with the flag that says whether the virtual base is
   built here too; init() as basic_ios does it. */
EXPORT ostream *ConstructOstream(ostream *os, streambuf *sb, char is_std, int construct_virtual_base)
{
    (void)is_std;
    if (construct_virtual_base)
        os->vbtable = ostream_vbtable;
    basic_ios *ios = ios_of(os);
    ios->buf = sb;
    ios->tie = NULL;
    ios->fill = ' ';
    ios->base.state = sb ? goodbit : badbit;
    ios->base.flags = skipws | dec;
    ios->base.width = 0;
    return os;
}

EXPORT void DestroyOstream(ostream *os)
{
    (void)os;
}

EXPORT streambuf *IosRdbuf(basic_ios *ios) { return ios->buf; }

EXPORT ostream *IosTie(basic_ios *ios) { return ios->tie; }

EXPORT char IosGetChar(basic_ios *ios) { return ios->fill; }

/* good() */
EXPORT char IosBaseGood(ios_base *base) { return base->state == goodbit; }

/* flags() */
EXPORT int IosBaseFlags(ios_base *base) { return base->flags; }

/* width(), and width(n), which answers the old width. */
EXPORT int64_t IosBaseWidth(ios_base *base) { return base->width; }

EXPORT int64_t IosBaseWidthSet(ios_base *base, int64_t width)
{
    int64_t old = base->width;
    base->width = width;
    return old;
}

/* setstate(): a stream without a buffer is bad too. No exceptions are asked for, so none is
   raised. */
EXPORT void IosSetState(basic_ios *ios, int state, char reraise)
{
    (void)reraise;
    ios->base.state = ((ios->base.state | state) | (ios->buf ? 0 : badbit)) & statmask;
}

/* flush(): the put area is the caller's memory, so there is nothing to hand on; a stream without
   a buffer is left as it is. */
EXPORT ostream *OstreamFlush(ostream *os)
{
    return os;
}

/* _Osfx: flushes a good stream that has unitbuf set. */
EXPORT void OstreamSuffix(ostream *os)
{
    basic_ios *ios = ios_of(os);
    if (ios->base.state == goodbit && (ios->base.flags & unitbuf))
        OstreamFlush(os);
}

/* No C++ exception is ever in flight in this runtime. */
EXPORT char UncaughtException(void) { return 0; }
