/*
 * Works on Microsoft standard-library objects through pointer casts alone. Every vector here is
 * three pointers, first, last and end of storage, at offsets 0, 8 and 16. Its members repeat in
 * one family per element type, differing only in element size and in how an element is built. A
 * string keeps a 16-byte inline buffer or heap pointer, its size at 16 and its capacity at 24.
 * Vectors start as three nulls, and strings start from TidyInitNarrowString, before they are
 * assigned, appended to or grown; Tidy and TidyDeallocate give storage back.
 */
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

// The standard-library members that Module1.cs calls: vectors, strings, allocation and streams,
// as the Microsoft standard library behaves on x64.
internal partial class Module1
{
    /// <summary>
    /// _Assign_range for a trivially copyable element: when the new size passes the capacity, the
    /// storage is freed and bought again at the grown capacity, then the elements are copied with
    /// memmove.
    /// </summary>
    internal static unsafe void DoubleVectorAssignRange(std.im* __this, std.im* _Right)
    {
        // _Vec is the same object typed as the vector, for the capacity, growth and tidy helpers;
        // _My_data reads it as the three pointers first [0], last [1] and end [2].
        std.OpaqueBlock24D* _Vec = (std.OpaqueBlock24D*)__this;
        double** _My_data = (double**)__this;
        double* _First = *(double**)_Right;
        // The source's size in elements comes from its own first and last pointers: two pointers
        // 80 bytes apart give 10 doubles.
        ulong _Newsize = (ulong)(((double**)_Right)[1] - _First);
        // Storage is replaced only when the source holds more than the capacity; otherwise the
        // present block is reused, even when it is much larger.
        if (_Newsize > DoubleVectorCapacity(_Vec))
        {
            // The new capacity is taken before DoubleVectorTidy clears the pointers, so it is
            // worked out from the vector's state as it stands.
            ulong _Newcapacity = DoubleVectorGrowCapacity(_Vec, _Newsize);
            // The old elements are dropped rather than moved, since the copy below overwrites
            // every one of them.
            DoubleVectorTidy(_Vec);
            double* _Newvec = AllocateDoubles(DoubleVectorGetAlloc(_Vec), _Newcapacity);
            // Only first and end are set here; last is set after the copy, so the size comes out
            // right in both paths.
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Eight bytes per double: 10 elements copy 80 bytes, and an empty source copies none.
        memmove(_My_data[0], _First, _Newsize * 8);
        // last is first plus the new size, so the vector's size equals the source's, while its
        // capacity is either the old one or the grown one.
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// _Emplace_one_at_back. With room left the value is built at the end. Otherwise it is built in
    /// new storage of the grown capacity, the old elements are moved in front of it and the old
    /// storage is freed, so a value that lives in the old storage is still read before it goes.
    /// </summary>
    internal static unsafe void DoubleVectorEmplaceBackMove(std.OpaqueBlock24D* __this, double* _Val)
    {
        // first, last and end are _My_data[0], [1] and [2]; there is room exactly when last has
        // not reached end.
        double** _My_data = (double**)__this;
        if (_My_data[1] != _My_data[2])
        {
            // ConstructDoubleA copies *_Val into the free slot at last, which is then advanced.
            ConstructDoubleA(DoubleVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        // The full case: with 4 elements and capacity 4, _Oldsize is 4 and growth is asked for 5
        // elements.
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = DoubleVectorGrowCapacity(__this, _Oldsize + 1);
        double* _Newvec = AllocateDoubles(DoubleVectorGetAlloc(__this), _Newcapacity);
        // The new element goes to index _Oldsize of the new block, just after where the old
        // elements will land.
        ConstructDoubleA(DoubleVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        // The old range from first to last is moved to the front of the new block, filling indices
        // 0 to _Oldsize - 1.
        DoubleVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        // Frees the old block and nulls the three pointers; they are rewritten at once, so the
        // vector is not left pointing at freed storage.
        DoubleVectorTidy(__this);
        _My_data[0] = _Newvec;
        // last covers the old elements plus the new one: with 4 old elements it sits at index 5.
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    /// <summary>
    /// push_back of a copy: for a trivially copyable element it is the same as the move.
    /// </summary>
    internal static unsafe void DoubleVectorEmplaceBack(std.OpaqueBlock24D* __this, double* _Val)
    {
        DoubleVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// _Tidy: frees the storage, if any, and leaves three null pointers.
    /// </summary>
    internal static unsafe void DoubleVectorTidy(std.OpaqueBlock24D* __this)
    {
        double** _My_data = (double**)__this;
        // A null first means no block: a vector straight from its _Vector_val constructor, or one
        // already tidied, is left as it is, so tidying twice does nothing more.
        if (_My_data[0] != null)
        {
            // Elements are destroyed before the block is given back.
            DoubleVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            // The block is returned with its capacity, end minus first, not its size, so the count
            // matches the one it was allocated with.
            DeallocateDoubles(DoubleVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    /// <summary>
    /// _Vector_val constructor: first, last and end all null.
    /// </summary>
    internal static unsafe std.im* ConstructDoubleVectorVal(std.im* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        // The three pointers are zeroed as 8-byte words at offsets 0, 8 and 16; __this is returned
        // so the caller can use the result directly.
        return __this;
    }

    /// <summary>
    /// max_size: the allocator's limit, but no more than the largest difference of two pointers.
    /// </summary>
    internal static unsafe ulong DoubleVectorMaxSize(std.OpaqueBlock24D* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = DoubleAllocMaxSize(DoubleVectorGetAllocConst(__this));
        // MinOfSizes returns a pointer to the smaller of the two locals, and that pointer is read
        // at once.
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    /// <summary>
    /// capacity: the elements between first and end.
    /// </summary>
    internal static unsafe ulong DoubleVectorCapacity(std.OpaqueBlock24D* __this)
    {
        // Pointer subtraction counts doubles, not bytes: first and end 64 bytes apart give 8, and
        // a vector of three nulls gives 0.
        return (ulong)(((double**)__this)[2] - *(double**)__this);
    }

    internal static unsafe void ExchangeDoublePointers(double** _Left, double** _Right)
    {
        double* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// _Uninitialized_move for a trivially copyable element: one memmove. Returns the end of the
    /// moved elements at the destination.
    /// </summary>
    internal static unsafe double* UninitializedMoveDoubles(double* _First, double* _Last, double* _Dest, std.io* _Al)
    {
        // Counts the elements, then moves _Count * 8 bytes; memmove allows the two ranges to
        // overlap.
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 8);
        // The result is one past the last moved element, where a caller can go on building.
        return _Dest + _Count;
    }

    /// <summary>
    /// _Uninitialized_copy: for a trivially copyable element it is the same memmove as the move.
    /// </summary>
    internal static unsafe double* UninitializedCopyDoubles(double* _First, double* _Last, double* _Dest, std.io* _Al)
    {
        return UninitializedMoveDoubles(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// The float form of DoubleVectorAssignRange: the same reuse-or-replace rule over first, last
    /// and end, with 4-byte elements.
    /// </summary>
    internal static unsafe void FloatVectorAssignRange(std.ip* __this, std.ip* _Right)
    {
        std.OpaqueBlock24E* _Vec = (std.OpaqueBlock24E*)__this;
        float** _My_data = (float**)__this;
        float* _First = *(float**)_Right;
        ulong _Newsize = (ulong)(((float**)_Right)[1] - _First);
        // Example: a 6-element source into capacity 4 takes the grow path; into capacity 8 it
        // reuses the block and frees nothing.
        if (_Newsize > FloatVectorCapacity(_Vec))
        {
            ulong _Newcapacity = FloatVectorGrowCapacity(_Vec, _Newsize);
            FloatVectorTidy(_Vec);
            float* _Newvec = AllocateFloats(FloatVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Four bytes per float, so 6 elements copy 24 bytes.
        memmove(_My_data[0], _First, _Newsize * 4);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// The float form of DoubleVectorEmplaceBackMove. The value is built at last when last is short
    /// of end. Otherwise it is built at index _Oldsize of a new block of the grown capacity, then
    /// the old elements are moved in front of it and the old block is freed.
    /// </summary>
    internal static unsafe void FloatVectorEmplaceBackMove(std.OpaqueBlock24E* __this, float* _Val)
    {
        float** _My_data = (float**)__this;
        if (_My_data[1] != _My_data[2])
        {
            ConstructFloatA(FloatVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = FloatVectorGrowCapacity(__this, _Oldsize + 1);
        float* _Newvec = AllocateFloats(FloatVectorGetAlloc(__this), _Newcapacity);
        ConstructFloatA(FloatVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        FloatVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        FloatVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        // end marks the whole new block, so the next calls use its spare slots without
        // reallocating.
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void FloatVectorEmplaceBack(std.OpaqueBlock24E* __this, float* _Val)
    {
        FloatVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Frees the block with its capacity, end minus first, as the count and clears all three
    /// pointers; a vector whose first is null is left alone.
    /// </summary>
    internal static unsafe void FloatVectorTidy(std.OpaqueBlock24E* __this)
    {
        float** _My_data = (float**)__this;
        if (_My_data[0] != null)
        {
            FloatVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateFloats(FloatVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    /// <summary>
    /// Three zeroed 8-byte words: first, last and end are all null, which every capacity and size
    /// reads as 0.
    /// </summary>
    internal static unsafe std.ip* ConstructFloatVectorVal(std.ip* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    /// <summary>
    /// The smaller of the value MaxLongValue returns and the allocator's limit for floats.
    /// </summary>
    internal static unsafe ulong FloatVectorMaxSize(std.OpaqueBlock24E* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = FloatAllocMaxSize(FloatVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    internal static unsafe ulong FloatVectorCapacity(std.OpaqueBlock24E* __this)
    {
        // Counts floats between first and end: 32 bytes apart gives 8.
        return (ulong)(((float**)__this)[2] - *(float**)__this);
    }

    internal static unsafe void ExchangeFloatPointers(float** _Left, float** _Right)
    {
        float* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Moves _Count * 4 bytes with memmove and returns the destination's new end; the copy form
    /// below does the same.
    /// </summary>
    internal static unsafe float* UninitializedMoveFloats(float* _First, float* _Last, float* _Dest, std.iq* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 4);
        return _Dest + _Count;
    }

    internal static unsafe float* UninitializedCopyFloats(float* _First, float* _Last, float* _Dest, std.iq* _Al)
    {
        return UninitializedMoveFloats(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Assign for 8-byte word elements, following the same rule as the double and float forms.
    /// </summary>
    internal static unsafe void WordBVectorAssignRange(std.ir* __this, std.ir* _Right)
    {
        std.OpaqueBlock24I* _Vec = (std.OpaqueBlock24I*)__this;
        std.OpaqueWord8B** _My_data = (std.OpaqueWord8B**)__this;
        std.OpaqueWord8B* _First = *(std.OpaqueWord8B**)_Right;
        ulong _Newsize = (ulong)(((std.OpaqueWord8B**)_Right)[1] - _First);
        // Grows only past the capacity; a source no larger reuses the block in place.
        if (_Newsize > WordBVectorCapacity(_Vec))
        {
            ulong _Newcapacity = WordBVectorGrowCapacity(_Vec, _Newsize);
            WordBVectorTidy(_Vec);
            std.OpaqueWord8B* _Newvec = AllocateWordBs(WordBVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Eight bytes per element: 3 elements copy 24 bytes.
        memmove(_My_data[0], _First, _Newsize * 8);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for 8-byte word elements, in the same order of steps as the double form.
    /// </summary>
    internal static unsafe void WordBVectorEmplaceBackMove(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _Val)
    {
        std.OpaqueWord8B** _My_data = (std.OpaqueWord8B**)__this;
        // There is room while last is short of end; the value read through ForwardWordBB is stored
        // at the address @new gives for the slot at last.
        if (_My_data[1] != _My_data[2])
        {
            *(std.OpaqueWord8B*)@new(8, VoidifyWordB(_My_data[1])) = *ForwardWordBB(_Val);
            _My_data[1]++;
            return;
        }

        // Full vector: _Oldsize counts the elements, and growth is asked for one more.
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = WordBVectorGrowCapacity(__this, _Oldsize + 1);
        // The new block comes first; the incoming value goes to index _Oldsize next, while the old
        // block is still allocated.
        std.OpaqueWord8B* _Newvec = AllocateWordBs(WordBVectorGetAlloc(__this), _Newcapacity);
        *(std.OpaqueWord8B*)@new(8, VoidifyWordB(_Newvec + _Oldsize)) = *ForwardWordBB(_Val);
        // The old elements fill indices 0 to _Oldsize - 1 of the new block.
        WordBVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        // The old block is freed only after both copies into the new one are done.
        WordBVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void WordBVectorEmplaceBack(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _Val)
    {
        WordBVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Destroys and frees through the allocator, passing the capacity as the count, then nulls
    /// first, last and end.
    /// </summary>
    internal static unsafe void WordBVectorTidy(std.OpaqueBlock24I* __this)
    {
        std.OpaqueWord8B** _My_data = (std.OpaqueWord8B**)__this;
        if (_My_data[0] != null)
        {
            WordBVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateWordBs(WordBVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    internal static unsafe std.ir* ConstructWordBVectorVal(std.ir* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    internal static unsafe ulong WordBVectorMaxSize(std.OpaqueBlock24I* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = WordBAllocMaxSize(WordBVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    /// <summary>
    /// Counts 8-byte elements between first and end.
    /// </summary>
    internal static unsafe ulong WordBVectorCapacity(std.OpaqueBlock24I* __this)
    {
        return (ulong)(((std.OpaqueWord8B**)__this)[2] - *(std.OpaqueWord8B**)__this);
    }

    internal static unsafe void ExchangeWordBPointers(std.OpaqueWord8B** _Left, std.OpaqueWord8B** _Right)
    {
        std.OpaqueWord8B* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Moves _Count * 8 bytes and returns one past the last destination element.
    /// </summary>
    internal static unsafe std.OpaqueWord8B* UninitializedMoveWordBs(std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.OpaqueWord8B* _Dest, std.it* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 8);
        return _Dest + _Count;
    }

    internal static unsafe std.OpaqueWord8B* UninitializedCopyWordBs(std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.OpaqueWord8B* _Dest, std.it* _Al)
    {
        return UninitializedMoveWordBs(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Unlike the scalar forms, which zero bytes, this builds each element in turn with
    /// ConstructWordBDefault; a _Count of 0 builds none and returns _Dest.
    /// </summary>
    internal static unsafe std.OpaqueWord8B* ValueInitializeWordBs(std.OpaqueWord8B* _Dest, ulong _Count, std.it* _Al)
    {
        for (ulong i = 0; i < _Count; i++)
        {
            ConstructWordBDefault(_Al, _Dest + i);
        }

        return _Dest + _Count;
    }

    /// <summary>
    /// Assign for the other 8-byte word type, by the same rule as WordBVectorAssignRange.
    /// </summary>
    internal static unsafe void WordAVectorAssignRange(std.iu* __this, std.iu* _Right)
    {
        std.OpaqueBlock24H* _Vec = (std.OpaqueBlock24H*)__this;
        std.OpaqueWord8A** _My_data = (std.OpaqueWord8A**)__this;
        std.OpaqueWord8A* _First = *(std.OpaqueWord8A**)_Right;
        ulong _Newsize = (ulong)(((std.OpaqueWord8A**)_Right)[1] - _First);
        if (_Newsize > WordAVectorCapacity(_Vec))
        {
            ulong _Newcapacity = WordAVectorGrowCapacity(_Vec, _Newsize);
            WordAVectorTidy(_Vec);
            std.OpaqueWord8A* _Newvec = AllocateWordAs(WordAVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // memmove copies _Newsize * 8 bytes into first, whether or not the block was replaced.
        memmove(_My_data[0], _First, _Newsize * 8);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for the other 8-byte word type, with the steps in the WordB order.
    /// </summary>
    internal static unsafe void WordAVectorEmplaceBackMove(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _Val)
    {
        std.OpaqueWord8A** _My_data = (std.OpaqueWord8A**)__this;
        if (_My_data[1] != _My_data[2])
        {
            *(std.OpaqueWord8A*)@new(8, VoidifyWordA(_My_data[1])) = *ForwardWordAB(_Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = WordAVectorGrowCapacity(__this, _Oldsize + 1);
        std.OpaqueWord8A* _Newvec = AllocateWordAs(WordAVectorGetAlloc(__this), _Newcapacity);
        *(std.OpaqueWord8A*)@new(8, VoidifyWordA(_Newvec + _Oldsize)) = *ForwardWordAB(_Val);
        // The old elements go to the front of the new block, after the new value was placed at
        // index _Oldsize.
        WordAVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        WordAVectorTidy(__this);
        _My_data[0] = _Newvec;
        // last is _Oldsize + 1 elements in, and end is the new capacity in.
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void WordAVectorEmplaceBack(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _Val)
    {
        WordAVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Frees only when a block exists, then leaves three nulls.
    /// </summary>
    internal static unsafe void WordAVectorTidy(std.OpaqueBlock24H* __this)
    {
        std.OpaqueWord8A** _My_data = (std.OpaqueWord8A**)__this;
        if (_My_data[0] != null)
        {
            WordAVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateWordAs(WordAVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    internal static unsafe std.iu* ConstructWordAVectorVal(std.iu* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    internal static unsafe ulong WordAVectorMaxSize(std.OpaqueBlock24H* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = WordAAllocMaxSize(WordAVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    /// <summary>
    /// Capacity in elements: 64 bytes between first and end give 8 elements of 8 bytes.
    /// </summary>
    internal static unsafe ulong WordAVectorCapacity(std.OpaqueBlock24H* __this)
    {
        return (ulong)(((std.OpaqueWord8A**)__this)[2] - *(std.OpaqueWord8A**)__this);
    }

    internal static unsafe void ExchangeWordAPointers(std.OpaqueWord8A** _Left, std.OpaqueWord8A** _Right)
    {
        std.OpaqueWord8A* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static unsafe std.OpaqueWord8A* UninitializedMoveWordAs(std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.OpaqueWord8A* _Dest, std.iv* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 8);
        return _Dest + _Count;
    }

    internal static unsafe std.OpaqueWord8A* UninitializedCopyWordAs(std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.OpaqueWord8A* _Dest, std.iv* _Al)
    {
        return UninitializedMoveWordAs(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Each of the _Count elements gets ConstructWordADefault; the result is the end of the built
    /// range.
    /// </summary>
    internal static unsafe std.OpaqueWord8A* ValueInitializeWordAs(std.OpaqueWord8A* _Dest, ulong _Count, std.iv* _Al)
    {
        for (ulong i = 0; i < _Count; i++)
        {
            ConstructWordADefault(_Al, _Dest + i);
        }

        return _Dest + _Count;
    }

    /// <summary>
    /// Assign for 4-byte int elements, by the double rule.
    /// </summary>
    internal static unsafe void IntVectorAssignRange(std.np* __this, std.np* _Right)
    {
        std.OpaqueBlock24F* _Vec = (std.OpaqueBlock24F*)__this;
        int** _My_data = (int**)__this;
        int* _First = *(int**)_Right;
        ulong _Newsize = (ulong)(((int**)_Right)[1] - _First);
        // Example: 5 ints into a vector of capacity 0 take the grow path, so first and end come
        // from the new block.
        if (_Newsize > IntVectorCapacity(_Vec))
        {
            ulong _Newcapacity = IntVectorGrowCapacity(_Vec, _Newsize);
            IntVectorTidy(_Vec);
            int* _Newvec = AllocateInts(IntVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Four bytes per int: 5 ints copy 20 bytes.
        memmove(_My_data[0], _First, _Newsize * 4);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for ints; ConstructIntA builds the value in place.
    /// </summary>
    internal static unsafe void IntVectorEmplaceBackMove(std.OpaqueBlock24F* __this, int* _Val)
    {
        int** _My_data = (int**)__this;
        if (_My_data[1] != _My_data[2])
        {
            ConstructIntA(IntVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = IntVectorGrowCapacity(__this, _Oldsize + 1);
        int* _Newvec = AllocateInts(IntVectorGetAlloc(__this), _Newcapacity);
        ConstructIntA(IntVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        // The old ints move in front of the new one, which already sits at index _Oldsize.
        IntVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        IntVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void IntVectorEmplaceBack(std.OpaqueBlock24F* __this, int* _Val)
    {
        IntVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Tidy for ints: destroy the elements, give the block back with its capacity as the count,
    /// clear the pointers.
    /// </summary>
    internal static unsafe void IntVectorTidy(std.OpaqueBlock24F* __this)
    {
        int** _My_data = (int**)__this;
        if (_My_data[0] != null)
        {
            IntVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateInts(IntVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    /// <summary>
    /// Three nulls: an empty int vector with no block.
    /// </summary>
    internal static unsafe std.np* ConstructIntVectorVal(std.np* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    /// <summary>
    /// max_size for ints, capped by the value MaxLongValue returns.
    /// </summary>
    internal static unsafe ulong IntVectorMaxSize(std.OpaqueBlock24F* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = IntAllocMaxSize(IntVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    internal static unsafe ulong IntVectorCapacity(std.OpaqueBlock24F* __this)
    {
        // Capacity in ints: 40 bytes between first and end give 10.
        return (ulong)(((int**)__this)[2] - *(int**)__this);
    }

    internal static unsafe void ExchangeIntPointers(int** _Left, int** _Right)
    {
        int* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Moves _Count * 4 bytes; the ranges may overlap, since memmove is used.
    /// </summary>
    internal static unsafe int* UninitializedMoveInts(int* _First, int* _Last, int* _Dest, std.nq* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 4);
        return _Dest + _Count;
    }

    internal static unsafe int* UninitializedCopyInts(int* _First, int* _Last, int* _Dest, std.nq* _Al)
    {
        return UninitializedMoveInts(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Value-initialises _Count scalars at _Dest by zeroing their bytes, and returns the end of them.
    /// </summary>
    internal static unsafe int* ValueInitializeInts(int* _Dest, ulong _Count, std.nq* _Al)
    {
        // memset writes _Count * 4 zero bytes, which gives each int the value 0; a _Count of 0
        // writes nothing.
        memset(_Dest, 0, _Count * 4);
        return _Dest + _Count;
    }

    /// <summary>
    /// _Resize with value-initialised elements. Past the capacity the new elements are zeroed in new
    /// storage of the grown capacity and the old ones moved in front of them; within it they are
    /// zeroed in place; a smaller size only moves the end back.
    /// </summary>
    internal static unsafe void IntVectorResize(std.OpaqueBlock24F* __this, ulong _Newsize)
    {
        int** _My_data = (int**)__this;
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        // The path depends on the new size. With size 3 and capacity 4, a new size of 6 grows, 4
        // zeroes one int in place, and 2 drops one.
        if (_Newsize > IntVectorCapacity(__this))
        {
            // Growth is asked for the new size itself, not for one more as in emplace.
            ulong _Newcapacity = IntVectorGrowCapacity(__this, _Newsize);
            int* _Newvec = AllocateInts(IntVectorGetAlloc(__this), _Newcapacity);
            // The added ints, indices _Oldsize to _Newsize - 1, are zeroed in the new block before
            // the old ints move in front of them.
            IntVectorValueInit(__this, _Newvec + _Oldsize, _Newsize - _Oldsize, default(std._Value_init_tag));
            IntVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
            IntVectorTidy(__this);
            _My_data[0] = _Newvec;
            // last is the new size in, and end is the new capacity in.
            _My_data[1] = _Newvec + _Newsize;
            _My_data[2] = _Newvec + _Newcapacity;
            return;
        }

        if (_Newsize > _Oldsize)
        {
            // In place: the zeroed range starts at last, and the helper's return becomes the new
            // last.
            _My_data[1] = IntVectorValueInit(__this, _My_data[1], _Newsize - _Oldsize, default(std._Value_init_tag));
            return;
        }

        // Shrinking, or the same size: the ints past _Newsize are destroyed, the block is kept and
        // the capacity does not change; equal sizes destroy an empty range.
        IntVectorDestroyRange(__this, _My_data[0] + _Newsize, _My_data[1]);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Assign for 2-byte short elements, by the same rule.
    /// </summary>
    internal static unsafe void ShortVectorAssignRange(std.nr* __this, std.nr* _Right)
    {
        std.OpaqueBlock24G* _Vec = (std.OpaqueBlock24G*)__this;
        short** _My_data = (short**)__this;
        short* _First = *(short**)_Right;
        ulong _Newsize = (ulong)(((short**)_Right)[1] - _First);
        if (_Newsize > ShortVectorCapacity(_Vec))
        {
            ulong _Newcapacity = ShortVectorGrowCapacity(_Vec, _Newsize);
            ShortVectorTidy(_Vec);
            short* _Newvec = AllocateShorts(ShortVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Two bytes per short: 7 shorts copy 14 bytes.
        memmove(_My_data[0], _First, _Newsize * 2);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for shorts, in the double form's order.
    /// </summary>
    internal static unsafe void ShortVectorEmplaceBackMove(std.OpaqueBlock24G* __this, short* _Val)
    {
        short** _My_data = (short**)__this;
        if (_My_data[1] != _My_data[2])
        {
            ConstructShortA(ShortVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = ShortVectorGrowCapacity(__this, _Oldsize + 1);
        short* _Newvec = AllocateShorts(ShortVectorGetAlloc(__this), _Newcapacity);
        // The new short is built at index _Oldsize before the old ones are moved.
        ConstructShortA(ShortVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        ShortVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        ShortVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void ShortVectorEmplaceBack(std.OpaqueBlock24G* __this, short* _Val)
    {
        ShortVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Tidy for shorts; the count passed to DeallocateShorts is the capacity.
    /// </summary>
    internal static unsafe void ShortVectorTidy(std.OpaqueBlock24G* __this)
    {
        short** _My_data = (short**)__this;
        if (_My_data[0] != null)
        {
            ShortVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateShorts(ShortVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    internal static unsafe std.nr* ConstructShortVectorVal(std.nr* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    internal static unsafe ulong ShortVectorMaxSize(std.OpaqueBlock24G* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = ShortAllocMaxSize(ShortVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    internal static unsafe ulong ShortVectorCapacity(std.OpaqueBlock24G* __this)
    {
        // Capacity in shorts: 16 bytes between first and end give 8.
        return (ulong)(((short**)__this)[2] - *(short**)__this);
    }

    internal static unsafe void ExchangeShortPointers(short** _Left, short** _Right)
    {
        short* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    /// <summary>
    /// Moves _Count * 2 bytes and returns the destination's end.
    /// </summary>
    internal static unsafe short* UninitializedMoveShorts(short* _First, short* _Last, short* _Dest, std.nt* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 2);
        return _Dest + _Count;
    }

    internal static unsafe short* UninitializedCopyShorts(short* _First, short* _Last, short* _Dest, std.nt* _Al)
    {
        return UninitializedMoveShorts(_First, _Last, _Dest, _Al);
    }

    internal static unsafe short* ValueInitializeShorts(short* _Dest, ulong _Count, std.nt* _Al)
    {
        // Zeroes _Count * 2 bytes, so each short becomes 0.
        memset(_Dest, 0, _Count * 2);
        return _Dest + _Count;
    }

    /// <summary>
    /// Resize for shorts: the three cases of IntVectorResize, with 2-byte elements.
    /// </summary>
    internal static unsafe void ShortVectorResize(std.OpaqueBlock24G* __this, ulong _Newsize)
    {
        short** _My_data = (short**)__this;
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        if (_Newsize > ShortVectorCapacity(__this))
        {
            ulong _Newcapacity = ShortVectorGrowCapacity(__this, _Newsize);
            short* _Newvec = AllocateShorts(ShortVectorGetAlloc(__this), _Newcapacity);
            // The added shorts are zeroed at the back of the new block first; the old ones then
            // fill its front.
            ShortVectorValueInit(__this, _Newvec + _Oldsize, _Newsize - _Oldsize, default(std._Value_init_tag));
            ShortVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
            ShortVectorTidy(__this);
            _My_data[0] = _Newvec;
            _My_data[1] = _Newvec + _Newsize;
            _My_data[2] = _Newvec + _Newcapacity;
            return;
        }

        if (_Newsize > _Oldsize)
        {
            _My_data[1] = ShortVectorValueInit(__this, _My_data[1], _Newsize - _Oldsize, default(std._Value_init_tag));
            return;
        }

        // No growth: the shorts past the new size are destroyed and last moves back; the capacity
        // stays.
        ShortVectorDestroyRange(__this, _My_data[0] + _Newsize, _My_data[1]);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Assign for 4-byte unsigned elements, by the same rule.
    /// </summary>
    internal static unsafe void UIntVectorAssignRange(std.nu* __this, std.nu* _Right)
    {
        std.OpaqueBlock24K* _Vec = (std.OpaqueBlock24K*)__this;
        uint** _My_data = (uint**)__this;
        uint* _First = *(uint**)_Right;
        ulong _Newsize = (ulong)(((uint**)_Right)[1] - _First);
        if (_Newsize > UIntVectorCapacity(_Vec))
        {
            ulong _Newcapacity = UIntVectorGrowCapacity(_Vec, _Newsize);
            UIntVectorTidy(_Vec);
            uint* _Newvec = AllocateUInts(UIntVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Four bytes each: 3 elements copy 12 bytes.
        memmove(_My_data[0], _First, _Newsize * 4);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for unsigned ints; with capacity 2 and size 2, the third value goes to
    /// index 2 of a new block.
    /// </summary>
    internal static unsafe void UIntVectorEmplaceBackMove(std.OpaqueBlock24K* __this, uint* _Val)
    {
        uint** _My_data = (uint**)__this;
        if (_My_data[1] != _My_data[2])
        {
            ConstructUIntA(UIntVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = UIntVectorGrowCapacity(__this, _Oldsize + 1);
        uint* _Newvec = AllocateUInts(UIntVectorGetAlloc(__this), _Newcapacity);
        ConstructUIntA(UIntVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        UIntVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        UIntVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void UIntVectorEmplaceBack(std.OpaqueBlock24K* __this, uint* _Val)
    {
        UIntVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Tidy for unsigned ints, giving the block back with its capacity as the count.
    /// </summary>
    internal static unsafe void UIntVectorTidy(std.OpaqueBlock24K* __this)
    {
        uint** _My_data = (uint**)__this;
        if (_My_data[0] != null)
        {
            UIntVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateUInts(UIntVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    internal static unsafe std.nu* ConstructUIntVectorVal(std.nu* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    internal static unsafe ulong UIntVectorMaxSize(std.OpaqueBlock24K* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = UIntAllocMaxSize(UIntVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    internal static unsafe ulong UIntVectorCapacity(std.OpaqueBlock24K* __this)
    {
        // Capacity in 4-byte elements between first and end.
        return (ulong)(((uint**)__this)[2] - *(uint**)__this);
    }

    internal static unsafe void ExchangeUIntPointers(uint** _Left, uint** _Right)
    {
        uint* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static unsafe uint* UninitializedMoveUInts(uint* _First, uint* _Last, uint* _Dest, std.nv* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 4);
        return _Dest + _Count;
    }

    internal static unsafe uint* UninitializedCopyUInts(uint* _First, uint* _Last, uint* _Dest, std.nv* _Al)
    {
        return UninitializedMoveUInts(_First, _Last, _Dest, _Al);
    }

    internal static unsafe uint* ValueInitializeUInts(uint* _Dest, ulong _Count, std.nv* _Al)
    {
        // Zeroes _Count * 4 bytes, so each element reads 0.
        memset(_Dest, 0, _Count * 4);
        return _Dest + _Count;
    }

    /// <summary>
    /// Resize for unsigned ints, with the three cases of IntVectorResize.
    /// </summary>
    internal static unsafe void UIntVectorResize(std.OpaqueBlock24K* __this, ulong _Newsize)
    {
        uint** _My_data = (uint**)__this;
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        // Example: size 2, capacity 2 and a new size of 5 take the grow path; the three added
        // elements are zeroed at indices 2 to 4 of the new block.
        if (_Newsize > UIntVectorCapacity(__this))
        {
            ulong _Newcapacity = UIntVectorGrowCapacity(__this, _Newsize);
            uint* _Newvec = AllocateUInts(UIntVectorGetAlloc(__this), _Newcapacity);
            UIntVectorValueInit(__this, _Newvec + _Oldsize, _Newsize - _Oldsize, default(std._Value_init_tag));
            UIntVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
            UIntVectorTidy(__this);
            _My_data[0] = _Newvec;
            _My_data[1] = _Newvec + _Newsize;
            _My_data[2] = _Newvec + _Newcapacity;
            return;
        }

        if (_Newsize > _Oldsize)
        {
            _My_data[1] = UIntVectorValueInit(__this, _My_data[1], _Newsize - _Oldsize, default(std._Value_init_tag));
            return;
        }

        // Shrink path: destroy the elements past _Newsize and move last back, keeping the block.
        UIntVectorDestroyRange(__this, _My_data[0] + _Newsize, _My_data[1]);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Assign for 2-byte unsigned elements, by the same rule.
    /// </summary>
    internal static unsafe void UShortVectorAssignRange(std.nw* __this, std.nw* _Right)
    {
        std.OpaqueBlock24L* _Vec = (std.OpaqueBlock24L*)__this;
        ushort** _My_data = (ushort**)__this;
        ushort* _First = *(ushort**)_Right;
        ulong _Newsize = (ulong)(((ushort**)_Right)[1] - _First);
        if (_Newsize > UShortVectorCapacity(_Vec))
        {
            ulong _Newcapacity = UShortVectorGrowCapacity(_Vec, _Newsize);
            UShortVectorTidy(_Vec);
            ushort* _Newvec = AllocateUShorts(UShortVectorGetAlloc(_Vec), _Newcapacity);
            _My_data[0] = _Newvec;
            _My_data[2] = _Newvec + _Newcapacity;
        }

        // Two bytes per element: 5 elements copy 10 bytes.
        memmove(_My_data[0], _First, _Newsize * 2);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// Emplace at the back for unsigned shorts, in the same order of steps.
    /// </summary>
    internal static unsafe void UShortVectorEmplaceBackMove(std.OpaqueBlock24L* __this, ushort* _Val)
    {
        ushort** _My_data = (ushort**)__this;
        if (_My_data[1] != _My_data[2])
        {
            ConstructUShortA(UShortVectorGetAlloc(__this), _My_data[1], _Val);
            _My_data[1]++;
            return;
        }

        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        ulong _Newcapacity = UShortVectorGrowCapacity(__this, _Oldsize + 1);
        ushort* _Newvec = AllocateUShorts(UShortVectorGetAlloc(__this), _Newcapacity);
        ConstructUShortA(UShortVectorGetAlloc(__this), _Newvec + _Oldsize, _Val);
        UShortVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
        UShortVectorTidy(__this);
        _My_data[0] = _Newvec;
        _My_data[1] = _Newvec + _Oldsize + 1;
        _My_data[2] = _Newvec + _Newcapacity;
    }

    internal static unsafe void UShortVectorEmplaceBack(std.OpaqueBlock24L* __this, ushort* _Val)
    {
        UShortVectorEmplaceBackMove(__this, _Val);
    }

    /// <summary>
    /// Tidy for unsigned shorts, with the capacity as the count.
    /// </summary>
    internal static unsafe void UShortVectorTidy(std.OpaqueBlock24L* __this)
    {
        ushort** _My_data = (ushort**)__this;
        if (_My_data[0] != null)
        {
            UShortVectorDestroyRange(__this, _My_data[0], _My_data[1]);
            DeallocateUShorts(UShortVectorGetAlloc(__this), _My_data[0], (ulong)(_My_data[2] - _My_data[0]));
            _My_data[0] = null;
            _My_data[1] = null;
            _My_data[2] = null;
        }
    }

    internal static unsafe std.nw* ConstructUShortVectorVal(std.nw* __this)
    {
        *(long*)__this = 0;
        *((long*)__this + 1) = 0;
        *((long*)__this + 2) = 0;
        return __this;
    }

    internal static unsafe ulong UShortVectorMaxSize(std.OpaqueBlock24L* __this)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Allocmax = UShortAllocMaxSize(UShortVectorGetAllocConst(__this));
        return *MinOfSizes(&_Diffmax, &_Allocmax);
    }

    internal static unsafe ulong UShortVectorCapacity(std.OpaqueBlock24L* __this)
    {
        // Capacity in 2-byte elements.
        return (ulong)(((ushort**)__this)[2] - *(ushort**)__this);
    }

    internal static unsafe void ExchangeUShortPointers(ushort** _Left, ushort** _Right)
    {
        ushort* _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
    }

    internal static unsafe ushort* UninitializedMoveUShorts(ushort* _First, ushort* _Last, ushort* _Dest, std.nx* _Al)
    {
        ulong _Count = (ulong)(_Last - _First);
        memmove(_Dest, _First, _Count * 2);
        return _Dest + _Count;
    }

    internal static unsafe ushort* UninitializedCopyUShorts(ushort* _First, ushort* _Last, ushort* _Dest, std.nx* _Al)
    {
        return UninitializedMoveUShorts(_First, _Last, _Dest, _Al);
    }

    internal static unsafe ushort* ValueInitializeUShorts(ushort* _Dest, ulong _Count, std.nx* _Al)
    {
        // Zeroes _Count * 2 bytes.
        memset(_Dest, 0, _Count * 2);
        return _Dest + _Count;
    }

    /// <summary>
    /// Resize for unsigned shorts: the three cases of IntVectorResize.
    /// </summary>
    internal static unsafe void UShortVectorResize(std.OpaqueBlock24L* __this, ulong _Newsize)
    {
        ushort** _My_data = (ushort**)__this;
        ulong _Oldsize = (ulong)(_My_data[1] - _My_data[0]);
        if (_Newsize > UShortVectorCapacity(__this))
        {
            ulong _Newcapacity = UShortVectorGrowCapacity(__this, _Newsize);
            ushort* _Newvec = AllocateUShorts(UShortVectorGetAlloc(__this), _Newcapacity);
            UShortVectorValueInit(__this, _Newvec + _Oldsize, _Newsize - _Oldsize, default(std._Value_init_tag));
            UShortVectorUmoveIfNoexcept(__this, _My_data[0], _My_data[1], _Newvec, default(std.cw));
            UShortVectorTidy(__this);
            _My_data[0] = _Newvec;
            _My_data[1] = _Newvec + _Newsize;
            _My_data[2] = _Newvec + _Newcapacity;
            return;
        }

        // Within the capacity: the zeroed elements start at last, and the helper's return becomes
        // last.
        if (_Newsize > _Oldsize)
        {
            _My_data[1] = UShortVectorValueInit(__this, _My_data[1], _Newsize - _Oldsize, default(std._Value_init_tag));
            return;
        }

        // Shrinking keeps the block; only last moves back.
        UShortVectorDestroyRange(__this, _My_data[0] + _Newsize, _My_data[1]);
        _My_data[1] = _My_data[0] + _Newsize;
    }

    /// <summary>
    /// _Large_mode_engaged: the text is on the heap once the capacity passes the 15 characters of
    /// the inline buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NarrowStringIsLarge(std.gt* __this)
    {
        // Bytes 0 to 15 hold the text or, once it is on the heap, a pointer to it; the size is at
        // 16 and the capacity at 24. A capacity of 15 means inline, and 31 means heap.
        return *(ulong*)((byte*)__this + 24) > 15;
    }

    /// <summary>
    /// The wide buffer holds 7 characters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringIsLarge(std.gs* __this)
    {
        // Sixteen bytes hold 8 wide characters, one of them the terminator, hence 7.
        return *(ulong*)((byte*)__this + 24) > 7;
    }

    internal static unsafe ulong NarrowStringSize(std.dq* __this)
    {
        // The size word at offset 16, in characters, not counting the terminator.
        return *(ulong*)((byte*)__this + 16);
    }

    /// <summary>
    /// _Eos: sets the size and writes the terminator after it.
    /// </summary>
    internal static unsafe void NarrowStringEos(std.dq* __this, ulong _Newsize)
    {
        // The size is set first, then a zero byte is written at that index in whichever buffer
        // NarrowStringPtr gives.
        sbyte _Nul = 0;
        *(ulong*)((byte*)__this + 16) = _Newsize;
        AssignNarrowChar(NarrowStringPtr((std.gt*)__this) + _Newsize, &_Nul);
    }

    /// <summary>
    /// _Calculate_growth: the request with its low four bits set, but at least half as much again
    /// as the old capacity, and never past max_size.
    /// </summary>
    internal static unsafe ulong NarrowStringGrowCapacity(std.dq* __this, ulong _Requested)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        // One less than the allocator's limit leaves room for the terminator; _Max is the smaller
        // of that and the value MaxLongValue returns.
        ulong _Storagemax = NarrowAllocMaxSize(NarrowStringGetAllocConst(__this)) - 1;
        ulong _Max = *MinOfSizes(&_Diffmax, &_Storagemax);
        // Setting the low four bits rounds the request up to one less than a multiple of 16: 20
        // becomes 31, 16 becomes 31, and 15 stays 15.
        ulong _Masked = _Requested | 15;
        ulong _Old = *(ulong*)((byte*)__this + 24);
        // The second test asks whether growing by half would pass _Max, without computing _Old +
        // _Old / 2, which could overflow.
        if (_Masked > _Max || _Old > _Max - _Old / 2)
        {
            return _Max;
        }

        // Examples: old capacity 15 and a request of 21 give 31 against 22, so 31; old 100 and a
        // request of 101 give 111 against 150, so 150.
        ulong _Geometric = _Old + _Old / 2;
        return *MaxOfSizes(&_Masked, &_Geometric);
    }

    /// <summary>
    /// The wide counterpart, with the low three bits set.
    /// </summary>
    internal static unsafe ulong WideStringGrowCapacity(std.dr* __this, ulong _Requested)
    {
        ulong _Diffmax = (ulong)MaxLongValue();
        ulong _Storagemax = WideAllocMaxSize(WideStringGetAllocConst(__this)) - 1;
        ulong _Max = *MinOfSizes(&_Diffmax, &_Storagemax);
        // With the low three bits set, 10 becomes 15, 8 becomes 15, and 7 stays 7.
        ulong _Masked = _Requested | 7;
        ulong _Old = *(ulong*)((byte*)__this + 24);
        if (_Masked > _Max || _Old > _Max - _Old / 2)
        {
            return _Max;
        }

        // Old capacity 7 and a request of 10: 15 against 10, so 15.
        ulong _Geometric = _Old + _Old / 2;
        return *MaxOfSizes(&_Masked, &_Geometric);
    }

    /// <summary>
    /// Hands the string a new heap buffer of _New_capacity + 1 characters that already holds its
    /// text, freeing the old buffer when that was on the heap too.
    /// </summary>
    internal static unsafe void NarrowStringAdoptBuffer(std.dq* __this, sbyte* _New_ptr, ulong _New_size, ulong _New_capacity)
    {
        // The old capacity tells where the old text lives. Above 15 it was a heap block of
        // capacity + 1 bytes, which is freed; inline text is simply overwritten by the new
        // pointer.
        ulong _Old_capacity = *(ulong*)((byte*)__this + 24);
        if (_Old_capacity > 15)
        {
            DeallocateChars(NarrowStringGetAlloc(__this), *(sbyte**)__this, _Old_capacity + 1);
        }

        *(sbyte**)__this = _New_ptr;
        *(ulong*)((byte*)__this + 16) = _New_size;
        *(ulong*)((byte*)__this + 24) = _New_capacity;
    }

    /// <summary>
    /// assign(ptr, count): within the capacity the text is moved into the current buffer, since it
    /// may overlap it; past it the text goes to a new buffer of the grown capacity.
    /// </summary>
    internal static unsafe std.dq* AssignNarrowStringCount(std.dq* __this, sbyte* _Ptr, ulong _Count)
    {
        sbyte _Nul = 0;
        // The capacity does not count the terminator, so a count equal to the capacity still fits:
        // 15 characters fit the inline buffer.
        if (_Count <= *(ulong*)((byte*)__this + 24))
        {
            sbyte* _Old_ptr = NarrowStringPtr((std.gt*)__this);
            *(ulong*)((byte*)__this + 16) = _Count;
            // The size is written before the move, and the terminator follows at index _Count.
            MoveNarrow(_Old_ptr, _Ptr, _Count);
            AssignNarrowChar(_Old_ptr + _Count, &_Nul);
            return __this;
        }

        // Example: 21 characters into an empty inline string. 21 | 15 is 31 and the geometric 22
        // is smaller, so the capacity is 31 and the block 32 bytes.
        ulong _New_capacity = NarrowStringGrowCapacity(__this, _Count);
        sbyte* _New_ptr = AllocateChars(NarrowStringGetAlloc(__this), _New_capacity + 1);
        // The text is copied into the new block before NarrowStringAdoptBuffer frees the old one,
        // so a source inside the old buffer is still readable.
        CopyNarrow(_New_ptr, _Ptr, _Count);
        AssignNarrowChar(_New_ptr + _Count, &_Nul);
        NarrowStringAdoptBuffer(__this, _New_ptr, _Count, _New_capacity);
        return __this;
    }

    /// <summary>
    /// The wide assign has the same two paths as AssignNarrowStringCount, with the buffer swap
    /// written out here instead of in an adopt helper.
    /// </summary>
    internal static unsafe std.dr* AssignWideStringCount(std.dr* __this, char* _Ptr, ulong _Count)
    {
        char _Nul = '\0';
        ulong _Old_capacity = *(ulong*)((byte*)__this + 24);
        if (_Count <= _Old_capacity)
        {
            char* _Old_ptr = WideStringPtr((std.gs*)__this);
            *(ulong*)((byte*)__this + 16) = _Count;
            // Moved, since the source may lie in this same buffer; the terminator goes at index
            // _Count.
            MoveWide(_Old_ptr, _Ptr, _Count);
            AssignWideChar(_Old_ptr + _Count, &_Nul);
            return __this;
        }

        ulong _New_capacity = WideStringGrowCapacity(__this, _Count);
        char* _New_ptr = AllocateWideChars(WideStringGetAlloc(__this), _New_capacity + 1);
        CopyWide(_New_ptr, _Ptr, _Count);
        AssignWideChar(_New_ptr + _Count, &_Nul);
        // The old block is freed only after the copy above, and only when it was on the heap, that
        // is, with a capacity above 7.
        if (_Old_capacity > 7)
        {
            DeallocateWideChars(WideStringGetAlloc(__this), *(char**)__this, _Old_capacity + 1);
        }

        *(char**)__this = _New_ptr;
        *(ulong*)((byte*)__this + 16) = _Count;
        *(ulong*)((byte*)__this + 24) = _New_capacity;
        return __this;
    }

    /// <summary>
    /// append(count, ch): in place while the capacity allows, otherwise into a new buffer of the
    /// grown capacity that takes the old text first.
    /// </summary>
    internal static unsafe std.dq* AppendNarrowChars(std.dq* __this, ulong _Count, sbyte _Ch)
    {
        sbyte _Nul = 0;
        ulong _Old_size = NarrowStringSize(__this);
        ulong _New_size = _Old_size + _Count;
        // The room left is capacity minus size. Example: size 10, capacity 15 and 3 to append give
        // room 5, so the append stays in place and the new size is 13.
        if (_Count <= *(ulong*)((byte*)__this + 24) - _Old_size)
        {
            *(ulong*)((byte*)__this + 16) = _New_size;
            sbyte* _Old_ptr = NarrowStringPtr((std.gt*)__this);
            // _Count copies of _Ch from the old end, then the terminator at the new size.
            AssignNarrowChar(_Old_ptr + _Old_size, _Count, _Ch);
            AssignNarrowChar(_Old_ptr + _New_size, &_Nul);
            return __this;
        }

        // Growth is asked for the full new size: size 14, capacity 15 and 4 to append ask for 18,
        // and 18 | 15 is 31.
        ulong _New_capacity = NarrowStringGrowCapacity(__this, _New_size);
        sbyte* _New_ptr = AllocateChars(NarrowStringGetAlloc(__this), _New_capacity + 1);
        // The old text is copied to the front of the new block, then the new characters, then the
        // terminator; the old block is freed last.
        CopyNarrow(_New_ptr, NarrowStringPtr((std.gt*)__this), _Old_size);
        AssignNarrowChar(_New_ptr + _Old_size, _Count, _Ch);
        AssignNarrowChar(_New_ptr + _New_size, &_Nul);
        NarrowStringAdoptBuffer(__this, _New_ptr, _New_size, _New_capacity);
        return __this;
    }

    /// <summary>
    /// _Tidy_deallocate: frees a heap buffer and leaves the string empty in its inline buffer.
    /// </summary>
    internal static unsafe void TidyDeallocateNarrowString(std.dq* __this)
    {
        // Heap buffers are freed with capacity + 1 bytes, the terminator's byte included.
        if (NarrowStringIsLarge((std.gt*)__this))
        {
            DeallocateChars(NarrowStringGetAlloc(__this), *(sbyte**)__this, *(ulong*)((byte*)__this + 24) + 1);
        }

        // Ends in the empty inline state whichever buffer was in use.
        TidyInitNarrowString(__this);
    }

    /// <summary>
    /// _Tidy_init: empty, in the inline buffer of 15 characters. Whatever the string held is not
    /// freed.
    /// </summary>
    internal static unsafe void TidyInitNarrowString(std.dq* __this)
    {
        // A capacity of 15 makes NarrowStringIsLarge false, so the first 16 bytes are the text,
        // and the zero at byte 0 makes it empty.
        sbyte _Nul = 0;
        *(ulong*)((byte*)__this + 16) = 0;
        *(ulong*)((byte*)__this + 24) = 15;
        AssignNarrowChar((sbyte*)__this, &_Nul);
    }

    /// <summary>
    /// The wide counterpart: capacity 7 and a zero character at the start.
    /// </summary>
    internal static unsafe void TidyInitWideString(std.dr* __this)
    {
        char _Nul = '\0';
        *(ulong*)((byte*)__this + 16) = 0;
        *(ulong*)((byte*)__this + 24) = 7;
        AssignWideChar((char*)__this, &_Nul);
    }

    /// <summary>
    /// _String_val constructor: size and capacity 0.
    /// </summary>
    internal static unsafe std.gt* ConstructNarrowStringVal(std.gt* __this)
    {
        // The capacity is left 0 here, not 15; TidyInitNarrowString is what sets the inline
        // capacity that the assign and growth members read.
        ConstructNarrowBxty((std.gt._Bxty*)__this);
        *(ulong*)((byte*)__this + 16) = 0;
        *(ulong*)((byte*)__this + 24) = 0;
        return __this;
    }

    internal static unsafe std.gs* ConstructWideStringVal(std.gs* __this)
    {
        // The wide form, also with size and capacity 0.
        ConstructWideBxty((std.gs._Bxty*)__this);
        *(ulong*)((byte*)__this + 16) = 0;
        *(ulong*)((byte*)__this + 24) = 0;
        return __this;
    }

    /// <summary>
    /// Rational default constructor: 0/0.
    /// </summary>
    internal static unsafe std.OpaqueWord8A* ConstructWordA(std.OpaqueWord8A* __this)
    {
        *(long*)__this = 0;
        // One 8-byte store clears the whole pair.
        return __this;
    }

    internal static unsafe std.OpaqueWord8B* ConstructWordB(std.OpaqueWord8B* __this)
    {
        *(long*)__this = 0;
        return __this;
    }

    /// <summary>
    /// _Deallocate: a block of 4096 bytes or more came from AllocateManuallyAligned, so the block
    /// that operator new gave, whose address AllocateManuallyAligned kept just before the aligned
    /// one, is freed instead.
    /// </summary>
    internal static unsafe void DeallocateBytes(void* _Ptr, ulong _Bytes)
    {
        // A 4096-byte request is freed as 4135 bytes from the original block's address, which
        // matches what AllocateManuallyAligned asked operator new for.
        if (_Bytes >= 0x1000)
        {
            _Bytes += 8 + 31;
            _Ptr = (void*)*((long*)_Ptr - 1);
        }

        // Smaller blocks go straight to delete with their own size.
        delete(_Ptr, _Bytes);
    }

    /// <summary>
    /// _Allocate_manually_vector_aligned: asks operator new for 8 + 31 bytes more, returns the first
    /// 32-byte aligned address at least 8 bytes in, and keeps the block's own address just before
    /// it.
    /// </summary>
    internal static unsafe void* AllocateManuallyAligned(ulong _Bytes)
    {
        ulong _Block_size = 8 + 31 + _Bytes;
        // If _Bytes is within 39 of ulong.MaxValue the sum wraps to a smaller value, and no block
        // is asked for.
        if (_Block_size <= _Bytes)
        {
            ThrowBadArrayNewLength();
        }

        long _Ptr_container = (long)@new(_Block_size);
        // Example: operator new gives 4104; 4104 + 39 is 4143, and clearing the low five bits
        // gives 4128, 24 bytes in. The gap is always between 8 and 39 bytes, so the word below
        // fits and _Bytes still fit in the block.
        long* _Ptr = (long*)((_Ptr_container + 8 + 31) & ~31L);
        _Ptr[-1] = _Ptr_container;
        return _Ptr;
    }

    /// <summary>
    /// _Throw_bad_array_new_length. A native throw cannot reach managed code here, so it is raised
    /// as what such a throw surfaces as in .NET.
    /// </summary>
    internal static void ThrowBadArrayNewLength()
    {
        throw new SEHException("bad array new length");
    }

    /// <summary>
    /// ~exception: releases the message data that follows the vftable pointer.
    /// </summary>
    internal static unsafe void DestroyException(std.exception* __this)
    {
        __std_exception_destroy((__std_exception_data*)((byte*)__this + 8));
    }

    /// <summary>
    /// begin() of the ExifData list: the node after the head node.
    /// </summary>
    internal static unsafe std.bu* ExifListBegin(std.ExifdatumList* __this, std.bu* R_0)
    {
        // The list's first word is the head node's address, and that node's first word is taken as
        // the first element node.
        ConstructExifIterator(R_0, (std.ExifdatumListNode*)*(long*)*(long*)__this, ExifListAddress((std.ExifdatumListVal*)__this));
        return R_0;
    }

    /// <summary>
    /// end() of the IptcData vector: its last pointer, the second 8 bytes.
    /// </summary>
    internal static unsafe std.bt* IptcVectorEnd(std.IptcdatumVector* __this, std.bt* R_0)
    {
        ConstructIptcIterator(R_0, (Exiv2.Iptcdatum*)*((long*)__this + 1), (std._Container_base0*)IptcVectorAddress((std.IptcdatumVectorVal*)__this));
        return R_0;
    }

    /// <summary>
    /// ~auto_ptr: deletes the image through the scalar deleting destructor in slot 0 of its vtable,
    /// with flag 1 so that the object's memory goes too.
    /// </summary>
    internal static unsafe void DestroyImagePtr(std.ImageAutoPtr* __this)
    {
        Exiv2.Image* _Ptr = ImagePtrGet(__this);
        // A null pointer owns nothing, so nothing is deleted.
        if (_Ptr != null)
        {
            ((delegate* unmanaged[Cdecl]<Exiv2.Image*, uint, void*>)**(void***)_Ptr)(_Ptr, 1);
        }
    }

    /// <summary>
    /// _Insert_string: writes the text padded to the stream's width with its fill character, on
    /// the left unless the stream is left-adjusted, then resets the width. The basic_ios lies at
    /// the offset that the second int of the virtual-base table, the stream's first word, gives.
    /// </summary>
    internal static unsafe std.ostream* InsertString(std.ostream* _Ostr, sbyte* _Data, ulong _Size)
    {
        // Example: if that int is 16, the basic_ios starts 16 bytes into the stream; _Base is the
        // same address, viewed as ios_base.
        std.ios* _Ios = (std.ios*)((byte*)_Ostr + *((int*)*(long*)_Ostr + 1));
        std.ios_base* _Base = (std.ios_base*)_Ios;
        int _State = 0;
        long _Width = IosBaseWidth(_Base);
        // Padding is the width minus the size only when the width is positive and larger: width 10
        // and 4 characters give 6; width 0, a negative width or width 3 give none.
        ulong _Pad = _Width <= 0 || (ulong)_Width <= _Size ? 0 : (ulong)_Width - _Size;

        // The sentry flushes a tied stream first.
        if (IosBaseGood(_Base) && IosTie(_Ios) != null && IosTie(_Ios) != _Ostr)
        {
            OstreamFlush(IosTie(_Ios));
        }

        if (!IosBaseGood(_Base))
        {
            // Not good: 4, the library's badbit, is set and nothing is written.
            _State |= 4;
        }
        else
        {
            // adjustfield is 0x1C0, and left is 0x40.
            if ((IosBaseFlags(_Base) & 0x1C0) != 0x40)
            {
                // Any adjustment but left pads before the text; the loop stops at the first fill
                // character the buffer rejects.
                for (; _Pad > 0; _Pad--)
                {
                    if (StreambufPutChar(IosRdbuf(_Ios), IosGetChar(_Ios)) == EndOfFile())
                    {
                        _State |= 4;
                        break;
                    }
                }
            }

            // The text goes out only if the padding did; StreambufTransfer must take all _Size
            // characters, or the stream turns bad.
            if (_State == 0 && StreambufTransfer(IosRdbuf(_Ios), _Data, (long)_Size) != (long)_Size)
            {
                _State |= 4;
            }
            else
            {
                // Left-adjusted streams pad here, after the text; when all the padding went before
                // the text, _Pad is 0 and this loop writes nothing.
                for (; _Pad > 0; _Pad--)
                {
                    if (StreambufPutChar(IosRdbuf(_Ios), IosGetChar(_Ios)) == EndOfFile())
                    {
                        _State |= 4;
                        break;
                    }
                }
            }

            // The width goes back to 0, so it governs only this one insertion.
            IosBaseWidth(_Base, 0);
        }

        // The collected bits reach the stream through IosSetState even when none is set.
        IosSetState(_Ios, _State, false);

        // The sentry's destructor.
        if (!UncaughtException())
        {
            // Skipped while an exception is unwinding, as a sentry's destructor does.
            OstreamSuffix(_Ostr);
        }

        return _Ostr;
    }

    /// <summary>
    /// Runs the destructor on each of count elements of size bytes, the last first.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        // Starts one past the last element: 3 elements of 24 bytes begin at ptr + 72, and the
        // destructor then runs at offsets 48, 24 and 0.
        byte* _Elem = (byte*)ptr + size * count;
        // Testing count-- > 0 on an unsigned count stops after count calls; a count of 0 calls
        // nothing.
        while (count-- > 0)
        {
            _Elem -= size;
            destructor(_Elem);
        }
    }
}
