/*
 * Implements two native-layout growable arrays, one of 4-byte ATL.CString slots and one of ints,
 * plus thin wrappers that tie native structs to managed SPSSMR.Data, transformation and collection
 * objects. A vector keeps three 32-bit pointers at offsets 4, 8 and 12: start of storage, one past
 * the last live element, and one past the end of storage. Buy allocates raw storage, the fill and
 * copy helpers construct elements into it, Size and Capacity read pointer differences, and Tidy
 * destroys the live range, frees the block and zeroes the pointers. The wrapper methods pass a new
 * managed object to zp when built, cast the object returned by ach when used, and hand native
 * strings over as zero-terminated sbyte* text, with results written into a caller's CString
 * through ads.
 */
namespace Anonymous;
using System;
using System.Runtime.CompilerServices;


internal partial class Module
{
   /// <summary>
   /// Destroying the vector is only a Tidy, so afterwards all three pointers are zero and the
   /// storage block has been released.
   /// </summary>
   public static unsafe void BstrVectorDestroy(std.ey* vector)
   {
      BstrVectorTidy(vector);
   }

   public static unsafe void IntVectorDestroy(std.ez* vector)
   {
      IntVectorTidy(vector);
   }

   /// <summary>
   /// Releases the storage in a fixed order: the live elements from the pointer at offset 4 up to
   /// the one at offset 8 are destroyed first, then the whole block is returned, and only then are
   /// the three pointers cleared.
   /// </summary>
   public static unsafe void BstrVectorTidy(std.ey* vector)
   {
      // A zero start pointer means no block was ever bought, so there is nothing to destroy or
      // free and only the clearing below runs.
      if (*(int*)((nint)vector + 4) != 0)
      {
         BstrVectorDestroyRange(vector, (ATL.CString*)*(int*)((nint)vector + 4), (ATL.CString*)*(int*)((nint)vector + 8));
         // The element count handed to the allocator is the capacity, taken from the
         // end-of-storage pointer, not the size; for example start 0x2000 and end 0x2010 give 16
         // >> 2 = 4. The zeroing that follows lets a second Tidy do nothing and makes Size and
         // Capacity read 0.
         BstrAllocatorDeallocate((std.fa*)vector, (ATL.CString*)*(int*)((nint)vector + 4), (uint)(*(int*)((nint)vector + 12) - *(int*)((nint)vector + 4) >> 2));
      }

      *(int*)((nint)vector + 4) = 0;
      *(int*)((nint)vector + 8) = 0;
      *(int*)((nint)vector + 12) = 0;
   }

   /// <summary>
   /// Same sequence as BstrVectorTidy for ints; the destroy step is kept in the same order even
   /// though IntDestroyRange does no work.
   /// </summary>
   public static unsafe void IntVectorTidy(std.ez* vector)
   {
      if (*(int*)((nint)vector + 4) != 0)
      {
         IntVectorDestroyRange(vector, (int*)*(int*)((nint)vector + 4), (int*)*(int*)((nint)vector + 8));
         IntAllocatorDeallocate((std.fb*)vector, (int*)*(int*)((nint)vector + 4), (uint)(*(int*)((nint)vector + 12) - *(int*)((nint)vector + 4) >> 2));
      }

      *(int*)((nint)vector + 4) = 0;
      *(int*)((nint)vector + 8) = 0;
      *(int*)((nint)vector + 12) = 0;
   }

   public static unsafe void BstrVectorDestroyRange(std.ey* vector, ATL.CString* _First, ATL.CString* _Last)
   {
      // The vector pointer itself is passed as the allocator, since the allocator part sits at the
      // start of the same struct.
      asi(_First, _Last, (std.fa*)vector);
   }

   public static unsafe void asi(ATL.CString* _First, ATL.CString* _Last, std.fa* _Al)
   {
      // The tag carries no data; its type selects the BstrDestroyRange overload that visits each
      // element.
      std._Nonscalar_ptr_iterator_tag category = BstrPointerCategory(&_First, &_Last);
      BstrDestroyRange(_First, _Last, _Al, category);
   }

   public static unsafe void BstrAllocatorDeallocate(std.fa* allocator, ATL.CString* _Ptr, uint count)
   {
      // The count is ignored; the block is released in one delete on the pointer that BstrAllocate
      // got from @new.
      delete((void*)_Ptr);
   }

   public static unsafe void IntVectorDestroyRange(std.ez* vector, int* _First, int* _Last)
   {
      // Forwards to the int range destroyer with the vector reused as its allocator.
      IntDestroyRange(_First, _Last, (std.fb*)vector);
   }

   public static unsafe void IntAllocatorDeallocate(std.fb* allocator, int* _Ptr, uint count)
   {
      // As for CString storage, the count plays no part and the block is freed whole.
      delete((void*)_Ptr);
   }

   public static unsafe void IntDestroyRange(int* _First, int* _Last, std.fb* _Al)
   {
      // The scalar tag from apv picks the four-argument overload, which has an empty body, so
      // destroying ints costs nothing.
      std._Scalar_ptr_iterator_tag category = apv(_First, _Last);
      IntDestroyRange(_First, _Last, _Al, category);
   }

   /// <summary>
   /// Capacity counts slots between the start and end-of-storage pointers, 4 bytes each.
   /// </summary>
   public static unsafe uint BstrVectorCapacity(std.ey* vector)
   {
      int capacity;
      if (*(int*)((nint)vector + 4) == 0)
      {
         capacity = 0;
      }
      else
      {
         // Example: start 0x1000 and end 0x1020 give 32 >> 2 = 8 slots, whether or not any are
         // live.
         capacity = *(int*)((nint)vector + 12) - *(int*)((nint)vector + 4) >> 2;
      }

      return (uint)capacity;
   }

   /// <summary>
   /// Writes the start pointer into the caller's iterator storage and returns that same storage, so
   /// the call can be used inline.
   /// </summary>
   public static unsafe std.ey.iterator* BstrVectorBegin(std.ey* vector, std.ey.iterator* result)
   {
      BstrIteratorConstruct(result, (ATL.CString*)*(int*)((nint)vector + 4));
      return result;
   }

   public static unsafe std.ey.const_iterator* BstrVectorBegin(std.ey* vector, std.ey.const_iterator* result)
   {
      BstrConstIteratorConstruct(result, (ATL.CString*)*(int*)((nint)vector + 4));
      return result;
   }

   /// <summary>
   /// End is built from the one-past-last-live pointer at offset 8, not from the end of storage, so
   /// Begin to End covers exactly the live elements.
   /// </summary>
   public static unsafe std.ey.iterator* BstrVectorEnd(std.ey* vector, std.ey.iterator* result)
   {
      BstrIteratorConstruct(result, (ATL.CString*)*(int*)((nint)vector + 8));
      return result;
   }

   public static unsafe std.ey.const_iterator* BstrVectorEnd(std.ey* vector, std.ey.const_iterator* result)
   {
      BstrConstIteratorConstruct(result, (ATL.CString*)*(int*)((nint)vector + 8));
      return result;
   }

   /// <summary>
   /// Size counts live elements; for example start 0x1000 and last 0x100C give 12 &gt;&gt; 2 = 3. A
   /// vector with no block reports 0 without subtracting.
   /// </summary>
   public static unsafe uint BstrVectorSize(std.ey* vector)
   {
      int size;
      if (*(int*)((nint)vector + 4) == 0)
      {
         size = 0;
      }
      else
      {
         size = *(int*)((nint)vector + 8) - *(int*)((nint)vector + 4) >> 2;
      }

      return (uint)size;
   }

   /// <summary>
   /// The limit comes from the allocator and does not depend on the vector's contents.
   /// </summary>
   public static unsafe uint BstrVectorMaxSize(std.ey* vector)
   {
      uint maxSize = BstrAllocatorMaxSize((std.fa*)vector);
      return maxSize;
   }

   /// <summary>
   /// Sets up fresh storage for exactly _Capacity elements; all three pointers are cleared first,
   /// so a zero capacity, or a throw from the size check, leaves an empty vector rather than stale
   /// pointers. It returns false only for a zero capacity.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool BstrVectorBuy(std.ey* vector, uint _Capacity)
   {
      *(int*)((nint)vector + 4) = 0;
      *(int*)((nint)vector + 8) = 0;
      *(int*)((nint)vector + 12) = 0;
      int bought;
      if (_Capacity == 0u)
      {
         bought = 0;
      }
      else
      {
         // A request above the allocator limit goes to asy, which throws, so the bought = 1 step
         // is not reached in that case.
         if (BstrVectorMaxSize(vector) < _Capacity)
         {
            asy(vector);
         }
         else
         {
            *(int*)((nint)vector + 4) = (int)BstrAllocatorAllocate((std.fa*)vector, _Capacity);
            *(int*)((nint)vector + 8) = *(int*)((nint)vector + 4);
            *(int*)((nint)vector + 12) = *(int*)((nint)vector + 4) + (int)_Capacity * 4;
         }

         // On success the vector is empty with room to spare: for _Capacity 5 and a block at p,
         // start = last = p and end = p + 20.
         bought = 1;
      }

      return bought != 0;
   }

   /// <summary>
   /// Always throws InvalidOperationException; the void return type is never reached by a normal
   /// return.
   /// </summary>
   public static unsafe void asy(std.ey* vector)
   {
      throw new InvalidOperationException("vector<T> too long");
   }

   /// <summary>
   /// Constructs _Count copies of *_Val from _Ptr on and returns one past the last one, so the
   /// caller can store it as the new last pointer.
   /// </summary>
   public static unsafe ATL.CString* BstrVectorUninitializedFill(std.ey* vector, ATL.CString* _Ptr, uint _Count, ATL.CString* _Val)
   {
      auj(_Ptr, _Count, _Val, (std.fa*)vector);
      // Example: _Count 3 from 0x3000 gives 0x3000 + 12 = 0x300C.
      nint end = (nint)_Ptr + (int)(_Count * 4u);
      return (ATL.CString*)end;
   }

   /// <summary>
   /// Only the allocator part at the start of the struct is set up here; the three pointer fields
   /// are left as they are until Buy or Tidy writes them.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fc* BstrVectorValConstruct(std.fc* self, std.fa* _Al)
   {
      BstrAllocatorConstruct((std.fa*)self, _Al);
      return self;
   }

   /// <summary>
   /// The allocator holds no state, so building it returns self with nothing written.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fa* BstrAllocatorConstruct(std.fa* self)
   {
      return self;
   }

   /// <summary>
   /// The copying form ignores the source allocator for the same reason.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fa* BstrAllocatorConstruct(std.fa* self, std.fa* other)
   {
      return self;
   }

   /// <summary>
   /// Returns raw storage for _Count slots without constructing any element; the null hint plays no
   /// part.
   /// </summary>
   public static unsafe ATL.CString* BstrAllocatorAllocate(std.fa* allocator, uint _Count)
   {
      ATL.CString* memory = BstrAllocate(_Count, null);
      return memory;
   }

   /// <summary>
   /// Same slot count as BstrVectorCapacity, for the int vector's pointers.
   /// </summary>
   public static unsafe uint IntVectorCapacity(std.ez* vector)
   {
      int capacity;
      if (*(int*)((nint)vector + 4) == 0)
      {
         capacity = 0;
      }
      else
      {
         capacity = *(int*)((nint)vector + 12) - *(int*)((nint)vector + 4) >> 2;
      }

      return (uint)capacity;
   }

   /// <summary>
   /// Iterator setup mirrors the CString vector: the start pointer is written into the caller's
   /// iterator.
   /// </summary>
   public static unsafe std.ez.iterator* IntVectorBegin(std.ez* vector, std.ez.iterator* result)
   {
      IntIteratorConstruct(result, (int*)*(int*)((nint)vector + 4));
      return result;
   }

   public static unsafe std.ez.const_iterator* IntVectorBegin(std.ez* vector, std.ez.const_iterator* result)
   {
      IntConstIteratorConstruct(result, (int*)*(int*)((nint)vector + 4));
      return result;
   }

   /// <summary>
   /// End again comes from offset 8, the one-past-last-live pointer.
   /// </summary>
   public static unsafe std.ez.iterator* IntVectorEnd(std.ez* vector, std.ez.iterator* result)
   {
      IntIteratorConstruct(result, (int*)*(int*)((nint)vector + 8));
      return result;
   }

   public static unsafe std.ez.const_iterator* IntVectorEnd(std.ez* vector, std.ez.const_iterator* result)
   {
      IntConstIteratorConstruct(result, (int*)*(int*)((nint)vector + 8));
      return result;
   }

   /// <summary>
   /// Same subtraction as BstrVectorSize, for example 0x1000 to 0x1008 gives 2 ints.
   /// </summary>
   public static unsafe uint IntVectorSize(std.ez* vector)
   {
      int size;
      if (*(int*)((nint)vector + 4) == 0)
      {
         size = 0;
      }
      else
      {
         size = *(int*)((nint)vector + 8) - *(int*)((nint)vector + 4) >> 2;
      }

      return (uint)size;
   }

   /// <summary>
   /// The int allocator applies the same fixed limit as the CString one.
   /// </summary>
   public static unsafe uint IntVectorMaxSize(std.ez* vector)
   {
      uint maxSize = IntAllocatorMaxSize((std.fb*)vector);
      return maxSize;
   }

   /// <summary>
   /// Same protocol as BstrVectorBuy for ints: pointers cleared first, false for zero, a throw
   /// through atk when over the limit, and otherwise an empty vector with end = start + _Capacity *
   /// 4.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool IntVectorBuy(std.ez* vector, uint _Capacity)
   {
      *(int*)((nint)vector + 4) = 0;
      *(int*)((nint)vector + 8) = 0;
      *(int*)((nint)vector + 12) = 0;
      int bought;
      if (_Capacity == 0u)
      {
         bought = 0;
      }
      else
      {
         // Checking the limit before allocating keeps the byte count in range: at 1073741823
         // elements it is 4294967292, which still fits in a uint.
         if (IntVectorMaxSize(vector) < _Capacity)
         {
            atk(vector);
         }
         else
         {
            *(int*)((nint)vector + 4) = (int)IntAllocatorAllocate((std.fb*)vector, _Capacity);
            *(int*)((nint)vector + 8) = *(int*)((nint)vector + 4);
            *(int*)((nint)vector + 12) = *(int*)((nint)vector + 4) + (int)_Capacity * 4;
         }

         bought = 1;
      }

      return bought != 0;
   }

   /// <summary>
   /// Like asy, this only throws and never returns normally.
   /// </summary>
   public static unsafe void atk(std.ez* vector)
   {
      throw new InvalidOperationException("vector<T> too long");
   }

   /// <summary>
   /// Returns _Ptr + _Count * 4 after filling, so the result is the new one-past-last pointer.
   /// </summary>
   public static unsafe int* IntVectorUninitializedFill(std.ez* vector, int* _Ptr, uint _Count, int* _Val)
   {
      // IntUninitializedFill stores the value into each raw slot directly, with no per-element
      // constructor.
      IntUninitializedFill(_Ptr, _Count, _Val, (std.fb*)vector);
      nint end = (nint)_Ptr + (int)(_Count * 4u);
      return (int*)end;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fd* IntVectorValConstruct(std.fd* self, std.fb* _Al)
   {
      IntAllocatorConstruct((std.fb*)self, _Al);
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fb* IntAllocatorConstruct(std.fb* self)
   {
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.fb* IntAllocatorConstruct(std.fb* self, std.fb* other)
   {
      return self;
   }

   public static unsafe int* IntAllocatorAllocate(std.fb* allocator, uint _Count)
   {
      int* memory = IntAllocate(_Count, null);
      return memory;
   }

   /// <summary>
   /// The condition is always true for this constant, so the 1u branch is never taken and the
   /// result is always 1073741823.
   /// </summary>
   public static unsafe uint BstrAllocatorMaxSize(std.fa* allocator)
   {
      uint count = 1073741823u;
      uint maxSize;
      if (0u < count)
      {
         maxSize = count;
      }
      else
      {
         maxSize = 1u;
      }

      return maxSize;
   }

   /// <summary>
   /// Identical limit for the int allocator; the allocator argument is not read.
   /// </summary>
   public static unsafe uint IntAllocatorMaxSize(std.fb* allocator)
   {
      uint count = 1073741823u;
      uint maxSize;
      if (0u < count)
      {
         maxSize = count;
      }
      else
      {
         maxSize = 1u;
      }

      return maxSize;
   }

   /// <summary>
   /// A const iterator is just one 32-bit pointer at offset 0, so building one is a single store.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.ey.const_iterator* BstrConstIteratorConstruct(std.ey.const_iterator* self, ATL.CString* _Ptr)
   {
      *(int*)self = (int)_Ptr;
      return self;
   }

   /// <summary>
   /// The mutable iterator has the same layout, so it is set up through the const form.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.ey.iterator* BstrIteratorConstruct(std.ey.iterator* self, ATL.CString* _Ptr)
   {
      BstrConstIteratorConstruct((std.ey.const_iterator*)self, _Ptr);
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.ez.const_iterator* IntConstIteratorConstruct(std.ez.const_iterator* self, int* _Ptr)
   {
      *(int*)self = (int)_Ptr;
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe std.ez.iterator* IntIteratorConstruct(std.ez.iterator* self, int* _Ptr)
   {
      IntConstIteratorConstruct((std.ez.const_iterator*)self, _Ptr);
      return self;
   }

   /// <summary>
   /// Gives the distance in elements: 0x1010 minus 0x1000 is 16, giving 4. When self is before
   /// _Right the arithmetic shift keeps the sign, so -16 gives -4.
   /// </summary>
   public static unsafe int BstrConstIteratorDifference(std.ey.const_iterator* self, std.ey.const_iterator* _Right)
   {
      int difference = *(int*)self - *(int*)_Right >> 2;
      return difference;
   }

   /// <summary>
   /// Moves by _Off whole elements of 4 bytes; a negative _Off moves back.
   /// </summary>
   public static unsafe std.ey.iterator* BstrIteratorAdvance(std.ey.iterator* self, int _Off)
   {
      *(int*)self = *(int*)self + _Off * 4;
      return self;
   }

   /// <summary>
   /// Same element distance for int iterators.
   /// </summary>
   public static unsafe int IntConstIteratorDifference(std.ez.const_iterator* self, std.ez.const_iterator* _Right)
   {
      int difference = *(int*)self - *(int*)_Right >> 2;
      return difference;
   }

   /// <summary>
   /// Same 4-byte step for int iterators.
   /// </summary>
   public static unsafe std.ez.iterator* IntIteratorAdvance(std.ez.iterator* self, int _Off)
   {
      *(int*)self = *(int*)self + _Off * 4;
      return self;
   }

   /// <summary>
   /// The arguments are not read; only the result type matters, and it routes destruction to the
   /// per-element loop.
   /// </summary>
   public static unsafe std._Nonscalar_ptr_iterator_tag BstrPointerCategory(ATL.CString** first, ATL.CString** last)
   {
      return default(std._Nonscalar_ptr_iterator_tag);
   }

   /// <summary>
   /// Walks from _First to _Last in 4-byte steps and destroys each slot through the allocator;
   /// equal pointers destroy nothing. _Last must be reachable from _First in whole steps or the
   /// loop never meets it.
   /// </summary>
   public static unsafe void BstrDestroyRange(ATL.CString* _First, ATL.CString* _Last, std.fa* _Al, std._Nonscalar_ptr_iterator_tag category)
   {
      for (; (nint)_First != (nint)_Last; _First = (ATL.CString*)((nint)_First + 4))
      {
         BstrAllocatorDestroy(_Al, _First);
      }
   }

   /// <summary>
   /// Ints need no teardown, so this overload does nothing and neither pointer is read.
   /// </summary>
   public static unsafe void IntDestroyRange(int* _First, int* _Last, std.fb* _Al, std._Scalar_ptr_iterator_tag category)
   {
   }

   /// <summary>
   /// Each unchecked copy forwards to its helper with the vector in the allocator role and returns
   /// the new one-past-last pointer.
   /// </summary>
   public static unsafe ATL.CString* BstrVectorUncheckedCopy(std.ey* vector, std.ey.const_iterator _First, std.ey.const_iterator _Last, ATL.CString* _Ptr)
   {
      ATL.CString* end = auu(_First, _Last, _Ptr, (std.fa*)vector);
      return end;
   }

   public static unsafe ATL.CString* BstrVectorUncheckedCopy(std.ey* vector, std.ey.iterator _First, std.ey.iterator _Last, ATL.CString* _Ptr)
   {
      ATL.CString* end = auv(_First, _Last, _Ptr, (std.fa*)vector);
      return end;
   }

   /// <summary>
   /// Int forms use the same pattern, constructing each int through IntAllocatorConstructAt.
   /// </summary>
   public static unsafe int* IntVectorUncheckedCopy(std.ez* vector, std.ez.const_iterator _First, std.ez.const_iterator _Last, int* _Ptr)
   {
      int* end = auw(_First, _Last, _Ptr, (std.fb*)vector);
      return end;
   }

   public static unsafe int* IntVectorUncheckedCopy(std.ez* vector, std.ez.iterator _First, std.ez.iterator _Last, int* _Ptr)
   {
      int* end = aux(_First, _Last, _Ptr, (std.fb*)vector);
      return end;
   }

   public static unsafe void auj(ATL.CString* _Ptr, uint _Count, ATL.CString* _Val, std.fa* _Al)
   {
      // Constructs exactly _Count copies of the text; a count of 0 writes nothing.
      for (; 0u < _Count; _Count = _Count - 1u, _Ptr = (ATL.CString*)((nint)_Ptr + 4))
      {
         BstrAllocatorConstructAt(_Al, _Ptr, _Val);
      }
   }

   /// <summary>
   /// The unchecked copies construct each element of the range in raw storage from _Ptr on, and
   /// return one past the last element written.
   /// </summary>
   public static unsafe ATL.CString* auu(std.ey.const_iterator _First, std.ey.const_iterator _Last, ATL.CString* _Ptr, std.fa* _Al)
   {
      // Iterators are compared by address, and both the source iterator and _Ptr advance one
      // element per pass, so copying 2 elements from 0x5000 returns 0x5008.
      for (; BstrConstIteratorNotEquals(&_First, &_Last); BstrConstIteratorIncrement(&_First), _Ptr = (ATL.CString*)((nint)_Ptr + 4))
      {
         BstrAllocatorConstructAt(_Al, _Ptr, BstrConstIteratorDereference(&_First));
      }

      return _Ptr;
   }

   /// <summary>
   /// Mutable iterators are compared by casting them to the const layout, which is the same single
   /// pointer.
   /// </summary>
   public static unsafe ATL.CString* auv(std.ey.iterator _First, std.ey.iterator _Last, ATL.CString* _Ptr, std.fa* _Al)
   {
      for (; BstrConstIteratorNotEquals((std.ey.const_iterator*)&_First, (std.ey.const_iterator*)&_Last); BstrIteratorIncrement(&_First), _Ptr = (ATL.CString*)((nint)_Ptr + 4))
      {
         BstrAllocatorConstructAt(_Al, _Ptr, BstrIteratorDereference(&_First));
      }

      return _Ptr;
   }

   public static unsafe int* auw(std.ez.const_iterator _First, std.ez.const_iterator _Last, int* _Ptr, std.fb* _Al)
   {
      // The returned pointer is _Ptr plus 4 bytes per copied int; an empty range returns _Ptr
      // unchanged.
      for (; IntConstIteratorNotEquals(&_First, &_Last); IntConstIteratorIncrement(&_First), _Ptr = (int*)((nint)_Ptr + 4))
      {
         IntAllocatorConstructAt(_Al, _Ptr, IntConstIteratorDereference(&_First));
      }

      return _Ptr;
   }

   public static unsafe int* aux(std.ez.iterator _First, std.ez.iterator _Last, int* _Ptr, std.fb* _Al)
   {
      // Same walk as auw, starting from mutable iterators.
      for (; IntConstIteratorNotEquals((std.ez.const_iterator*)&_First, (std.ez.const_iterator*)&_Last); IntIteratorIncrement(&_First), _Ptr = (int*)((nint)_Ptr + 4))
      {
         IntAllocatorConstructAt(_Al, _Ptr, IntIteratorDereference(&_First));
      }

      return _Ptr;
   }

   /// <summary>
   /// Copies from plain pointers rather than iterators, constructing each target slot from the
   /// matching source slot; the source range is left in place.
   /// </summary>
   public static unsafe ATL.CString* ava(ATL.CString* _First, ATL.CString* _Last, ATL.CString* _Ptr, std.fa* _Al)
   {
      for (; (nint)_First != (nint)_Last; _First = (ATL.CString*)((nint)_First + 4), _Ptr = (ATL.CString*)((nint)_Ptr + 4))
      {
         BstrAllocatorConstructAt(_Al, _Ptr, _First);
      }

      return _Ptr;
   }

   public static unsafe ATL.CString* BstrAllocate(uint _Count, ATL.CString* hint)
   {
      // Requests _Count * 4 bytes; Buy keeps _Count at or below the allocator limit before
      // calling, so this product stays within uint.
      void* memory = @new(_Count * 4u);
      return (ATL.CString*)memory;
   }

   public static unsafe void IntUninitializedFill(int* _First, uint _Count, int* _Val, std.fb* _Al)
   {
      // apv only picks the scalar overload; passing _First twice has no effect on the fill.
      std._Scalar_ptr_iterator_tag category = apv(_First, _First);
      IntUninitializedFillScalar(_First, _Count, _Val, _Al, category);
   }

   public static unsafe int* IntAllocate(uint _Count, int* hint)
   {
      // Raw block for _Count ints, allocated the same way as CString storage.
      void* memory = @new(_Count * 4u);
      return (int*)memory;
   }

   /// <summary>
   /// Despite the name, ava constructs copies at the target; the source elements are not destroyed
   /// here.
   /// </summary>
   public static unsafe ATL.CString* BstrVectorUncheckedMove(std.ey* vector, ATL.CString* _First, ATL.CString* _Last, ATL.CString* _Ptr)
   {
      ATL.CString* end = ava(_First, _Last, _Ptr, (std.fa*)vector);
      return end;
   }

   /// <summary>
   /// Calls bau on each slot that already holds an element, whereas auj goes through
   /// BstrAllocatorConstructAt into raw storage.
   /// </summary>
   public static unsafe void BstrFill(ATL.CString* _First, ATL.CString* _Last, ATL.CString* _Val)
   {
      for (; (nint)_First != (nint)_Last; _First = (ATL.CString*)((nint)_First + 4))
      {
         bau(_First, _Val);
      }
   }

   public static unsafe int* IntVectorUncheckedMove(std.ez* vector, int* _First, int* _Last, int* _Ptr)
   {
      // For ints the move is a single memmove of the whole range.
      int* end = IntUninitializedMove(_First, _Last, _Ptr, (std.fb*)vector);
      return end;
   }

   /// <summary>
   /// Overwrites every int in [_First, _Last) with *_Val; equal pointers write nothing.
   /// </summary>
   public static unsafe void IntFill(int* _First, int* _Last, int* _Val)
   {
      for (; (nint)_First != (nint)_Last; _First = (int*)((nint)_First + 4))
      {
         *_First = *_Val;
      }
   }

   /// <summary>
   /// _Dest is one past the end of the target block; the result is the target block's start.
   /// </summary>
   public static unsafe int* IntCopyBackward(int* _First, int* _Last, int* _Dest)
   {
      std._Scalar_ptr_iterator_tag category = apv(_First, _Dest);
      int* begin = IntCopyBackwardScalar(_First, _Last, _Dest, category);
      return begin;
   }

   public static unsafe void BstrAllocatorDestroy(std.fa* allocator, ATL.CString* _Ptr)
   {
      BstrDestroy(_Ptr);
   }

   public static unsafe void IntUninitializedFillScalar(int* _First, uint _Count, int* _Val, std.fb* allocator, std._Scalar_ptr_iterator_tag category)
   {
      IntFillN(_First, _Count, _Val);
   }

   /// <summary>
   /// Walks both ranges from the back so that when the target overlaps and lies to the right, each
   /// source slot is read before it is overwritten. Example: _First 0x1000, _Last 0x1008, _Dest
   /// 0x100C fills 0x1008 from 0x1004, then 0x1004 from 0x1000, and returns 0x1004.
   /// </summary>
   public static unsafe ATL.CString* BstrCopyBackward(ATL.CString* _First, ATL.CString* _Last, ATL.CString* _Dest, std._Nonscalar_ptr_iterator_tag category)
   {
      while ((nint)_First != (nint)_Last)
      {
         _Last = (ATL.CString*)((nint)_Last - 4);
         _Dest = (ATL.CString*)((nint)_Dest - 4);
         bau(_Dest, _Last);
      }

      return _Dest;
   }

   public static unsafe int* IntUninitializedMove(int* _First, int* _Last, int* _Dest, std.fb* _Al)
   {
      // Returns one past the last int written at _Dest.
      std._Scalar_ptr_iterator_tag category = apv(_First, _Dest);
      int* end = IntUninitializedMoveScalar(_First, _Last, _Dest, _Al, category);
      return end;
   }

   public static unsafe int* IntCopyBackwardScalar(int* _First, int* _Last, int* _Dest, std._Scalar_ptr_iterator_tag category)
   {
      // Example: _First 0x1000, _Last 0x100C and _Dest 0x2010 give count 3 and a target start of
      // 0x2004.
      int count = (int)((nint)_Last - (nint)_First >> 2);
      // memmove copes with overlapping source and target, which a backward copy inside one block
      // needs.
      void* begin = memmove((void*)((nint)_Dest - count * 4), (void*)_First, (uint)(count * 4));
      return (int*)begin;
   }

   public static unsafe void BstrDestroy(ATL.CString* _Ptr)
   {
      // Flags 0 runs the destructor without freeing the slot, because the slot belongs to the
      // vector's block, which Tidy frees whole.
      BstrScalarDeletingDestructor(_Ptr, 0u);
   }

   public static unsafe void* BstrScalarDeletingDestructor(ATL.CString* self, uint flags)
   {
      // baw runs first; only when bit 1 of flags is set is the object's own memory also deleted.
      baw(self);
      if ((flags & 1u) != 0u)
      {
         delete((void*)self);
      }

      return (void*)self;
   }

   /// <summary>
   /// Construction ignores the allocator and goes straight to avs.
   /// </summary>
   public static unsafe void BstrAllocatorConstructAt(std.fa* allocator, ATL.CString* _Ptr, ATL.CString* _Val)
   {
      avs(_Ptr, _Val);
   }

   public static unsafe void avs(ATL.CString* _Ptr, ATL.CString* _Val)
   {
      // As in IntConstruct, a null slot gets no copy.
      void* slot = @new(4u, (void*)_Ptr);
      if (slot != null)
      {
         bav((ATL.CString*)slot, _Val);
      }
   }

   /// <summary>
   /// All four iterator category helpers ignore their arguments and return a default nonscalar tag,
   /// including the two for int iterators.
   /// </summary>
   public static unsafe std._Nonscalar_ptr_iterator_tag BstrConstIteratorCategory(std.ey.const_iterator* iterator, ATL.CString** pointer)
   {
      return default(std._Nonscalar_ptr_iterator_tag);
   }

   public static unsafe std._Nonscalar_ptr_iterator_tag BstrIteratorCategory(std.ey.iterator* iterator, ATL.CString** pointer)
   {
      return default(std._Nonscalar_ptr_iterator_tag);
   }

   public static unsafe std._Nonscalar_ptr_iterator_tag IntConstIteratorCategory(std.ez.const_iterator* iterator, int** pointer)
   {
      return default(std._Nonscalar_ptr_iterator_tag);
   }

   public static unsafe std._Nonscalar_ptr_iterator_tag IntIteratorCategory(std.ez.iterator* iterator, int** pointer)
   {
      return default(std._Nonscalar_ptr_iterator_tag);
   }

   /// <summary>
   /// Stores *_Val into _Count consecutive ints; a count of 0 leaves memory untouched.
   /// </summary>
   public static unsafe void IntFillN(int* _First, uint _Count, int* _Val)
   {
      for (; 0u < _Count; _Count = _Count - 1u, _First = (int*)((nint)_First + 4))
      {
         *_First = *_Val;
      }
   }

   public static unsafe int* IntUninitializedMoveScalar(int* _First, int* _Last, int* _Dest, std.fb* allocator, std._Scalar_ptr_iterator_tag category)
   {
      uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
      // The result is the target start returned by memmove plus the bytes copied, so it points one
      // past the last int written.
      nint end = (nint)memmove((void*)_Dest, (void*)_First, count * 4u) + (int)(count * 4u);
      return (int*)end;
   }

   public static unsafe void IntAllocatorConstructAt(std.fb* allocator, int* _Ptr, int* _Val)
   {
      // Both int allocator hooks just forward, to IntConstruct and to an empty IntDestroy.
      IntConstruct(_Ptr, _Val);
   }

   public static unsafe void IntAllocatorDestroy(std.fb* allocator, int* _Ptr)
   {
      IntDestroy(_Ptr);
   }

   public static unsafe ATL.CString* BstrConstIteratorDereference(std.ey.const_iterator* self)
   {
      // Returns the stored address itself, so callers work on the element in place, not on a copy.
      return (ATL.CString*)*(int*)self;
   }

   public static unsafe std.ey.const_iterator* BstrConstIteratorIncrement(std.ey.const_iterator* self)
   {
      *(int*)self = *(int*)self + 4;
      return self;
   }

   /// <summary>
   /// The negation of BstrConstIteratorEquals, used as the loop test in the copy helpers.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool BstrConstIteratorNotEquals(std.ey.const_iterator* self, std.ey.const_iterator* _Right)
   {
      return !BstrConstIteratorEquals(self, _Right);
   }

   public static unsafe ATL.CString* BstrIteratorDereference(std.ey.iterator* self)
   {
      ATL.CString* element = BstrConstIteratorDereference((std.ey.const_iterator*)self);
      return element;
   }

   public static unsafe std.ey.iterator* BstrIteratorIncrement(std.ey.iterator* self)
   {
      *(int*)self = *(int*)self + 4;
      return self;
   }

   public static unsafe int* IntConstIteratorDereference(std.ez.const_iterator* self)
   {
      return (int*)*(int*)self;
   }

   public static unsafe std.ez.const_iterator* IntConstIteratorIncrement(std.ez.const_iterator* self)
   {
      *(int*)self = *(int*)self + 4;
      return self;
   }

   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool IntConstIteratorNotEquals(std.ez.const_iterator* self, std.ez.const_iterator* _Right)
   {
      return !IntConstIteratorEquals(self, _Right);
   }

   public static unsafe int* IntIteratorDereference(std.ez.iterator* self)
   {
      int* element = IntConstIteratorDereference((std.ez.const_iterator*)self);
      return element;
   }

   public static unsafe std.ez.iterator* IntIteratorIncrement(std.ez.iterator* self)
   {
      *(int*)self = *(int*)self + 4;
      return self;
   }

   /// <summary>
   /// Two iterators are equal only when they hold the same address.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool BstrConstIteratorEquals(std.ey.const_iterator* self, std.ey.const_iterator* _Right)
   {
      return *(int*)self == *(int*)_Right;
   }

   [System.Runtime.CompilerServices.SpecialName]
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool IntConstIteratorEquals(std.ez.const_iterator* self, std.ez.const_iterator* _Right)
   {
      return *(int*)self == *(int*)_Right;
   }

   /// <summary>
   /// Copies *_Val into the slot found at _Ptr; the int is written only when that slot is not null.
   /// </summary>
   public static unsafe void IntConstruct(int* _Ptr, int* _Val)
   {
      void* slot = @new(4u, (void*)_Ptr);
      if (slot != null)
      {
         *(int*)slot = *_Val;
      }
   }

   /// <summary>
   /// Ints have nothing to release, so this is empty.
   /// </summary>
   public static unsafe void IntDestroy(int* _Ptr)
   {
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMDocument* CMDocumentConstruct(CMDocument* self, MDMLib.Document document)
   {
      // The document wrapper is treated as a DocumentRoot, which keeps its handle in the first 4
      // bytes.
      DocumentRootConstruct((DocumentRoot*)self, document);
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMSource* CMSourceConstruct(CMSource* self, CDSCLib.Source source)
   {
      // The source wrapper is built the same way through SourceRoot.
      SourceRootConstruct((SourceRoot*)self, source);
      return self;
   }

   public static unsafe SPSSMR.Data.ConnectionString GetConnectionStringObject(CMConnectionString* self)
   {
      // The cast throws InvalidCastException if the handle's object is not a ConnectionString.
      object target = ach((ObjectRoot*)self);
      return (SPSSMR.Data.ConnectionString)target;
   }

   public static unsafe SPSSMR.Data.ConnectionString GetConnectionString(CMConnectionString* self)
   {
      SPSSMR.Data.ConnectionString connectionString = GetConnectionStringObject(self);
      return connectionString;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMRowset* CMRowsetConstruct(CMRowset* self)
   {
      zp((CMObject*)self);
      return self;
   }

   public static unsafe CMRowset* CMRowsetAssign(CMRowset* self, CMRowset* other)
   {
      ahm((CMObject*)self, (CMObject*)other);
      return self;
   }

   public static unsafe SPSSMR.Data.ConnectionString NewConnectionString(SPSSMR.Data.IConnectionString connectionString)
   {
      // Wraps an existing connection-string interface in a new managed object.
      return new SPSSMR.Data.ConnectionString(connectionString);
   }

   public static unsafe SPSSMR.Data.ConnectionString NewConnectionString(sbyte* text)
   {
      // The text is read up to its terminating zero byte and becomes the initial value.
      return new SPSSMR.Data.ConnectionString(new string(text));
   }

   public static unsafe SPSSMR.Data.DataSource NewDataSource(SPSSMR.Data.IDataSource dataSource)
   {
      return new SPSSMR.Data.DataSource(dataSource);
   }

   public static unsafe SPSSMR.Data.DataSource NewDataSource(sbyte* text)
   {
      // Same pattern for data sources: a new managed object built from the native text.
      return new SPSSMR.Data.DataSource(new string(text));
   }

   public static unsafe SPSSMR.Data.Rowset NewRowset(SPSSMR.Data.IRowset rowset)
   {
      return new SPSSMR.Data.Rowset(rowset);
   }

   public static unsafe SPSSMR.Data.DataSource GetDataSourceObject(CMDataSource* self)
   {
      // Same cast pattern as GetConnectionStringObject, here to a DataSource.
      object target = ach((ObjectRoot*)self);
      return (SPSSMR.Data.DataSource)target;
   }

   public static unsafe SPSSMR.Data.DataSource GetDataSource(CMDataSource* self)
   {
      SPSSMR.Data.DataSource dataSource = GetDataSourceObject(self);
      return dataSource;
   }

   /// <summary>
   /// Initialisation and teardown of this helper do no work.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CDatasourceWrapInit* CDatasourceWrapInitConstruct(CDatasourceWrapInit* self)
   {
      return self;
   }

   public static unsafe void CDatasourceWrapInitDestroy(CDatasourceWrapInit* self)
   {
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMConnectionString* CMConnectionStringConstruct(CMConnectionString* self, SPSSMR.Data.IConnectionString connectionString)
   {
      // The managed wrapper is built first and then passed to zp with the native struct.
      zp((CMObject*)self, (object)NewConnectionString(connectionString));
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMConnectionString* CMConnectionStringConstruct(CMConnectionString* self, sbyte* text)
   {
      zp((CMObject*)self, (object)NewConnectionString(text));
      return self;
   }

   /// <summary>
   /// Replaces the connection string's contents from native text through its FromString method.
   /// </summary>
   public static unsafe void ConnectionStringFromString(CMConnectionString* self, sbyte* text)
   {
      GetConnectionString(self).FromString(new string(text));
   }

   public static unsafe ATL.CString* ConnectionStringToMultiLineString(CMConnectionString* self, ATL.CString* result)
   {
      // The managed result is copied into the caller's CString by ads, and the same result pointer
      // is returned.
      ads(result, GetConnectionString(self).ToMultiLineString());
      return result;
   }

   public static unsafe ATL.CString* ConnectionStringToString(CMConnectionString* self, ATL.CString* result)
   {
      ads(result, GetConnectionString(self).ToString());
      return result;
   }

   public static unsafe ATL.CString* ConnectionStringGetItem(CMConnectionString* self, ATL.CString* result, sbyte* key)
   {
      // The key is converted to a managed string and looked up through the connection string's
      // indexer.
      ads(result, GetConnectionString(self)[new string(key)]);
      return result;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMDataSource* CMDataSourceConstruct(CMDataSource* self, SPSSMR.Data.IDataSource dataSource)
   {
      zp((CMObject*)self, (object)NewDataSource(dataSource));
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMDataSource* CMDataSourceConstruct(CMDataSource* self, sbyte* text)
   {
      zp((CMObject*)self, (object)NewDataSource(text));
      return self;
   }

   /// <summary>
   /// Each DataSource property has two overloads: the one taking a CString* result reads it, the
   /// one taking text writes it.
   /// </summary>
   public static unsafe ATL.CString* DataSourceName(CMDataSource* self, ATL.CString* result)
   {
      ads(result, GetDataSource(self).Name);
      return result;
   }

   public static unsafe void DataSourceName(CMDataSource* self, sbyte* text)
   {
      GetDataSource(self).Name = new string(text);
   }

   public static unsafe ATL.CString* DataSourceDescription(CMDataSource* self, ATL.CString* result)
   {
      ads(result, GetDataSource(self).Description);
      return result;
   }

   public static unsafe void DataSourceDescription(CMDataSource* self, sbyte* text)
   {
      GetDataSource(self).Description = new string(text);
   }

   public static unsafe ATL.CString* DataSourceQueryString(CMDataSource* self, ATL.CString* result)
   {
      ads(result, GetDataSource(self).QueryString);
      return result;
   }

   public static unsafe void DataSourceQueryString(CMDataSource* self, sbyte* text)
   {
      GetDataSource(self).QueryString = new string(text);
   }

   public static unsafe ATL.CString* DataSourceMetaDataOutputName(CMDataSource* self, ATL.CString* result)
   {
      ads(result, GetDataSource(self).MetaDataOutputName);
      return result;
   }

   public static unsafe void DataSourceMetaDataOutputName(CMDataSource* self, sbyte* text)
   {
      GetDataSource(self).MetaDataOutputName = new string(text);
   }

   public static unsafe CMConnectionString* DataSourceGetConnectionString(CMDataSource* self, CMConnectionString* result)
   {
      // Builds a new connection-string wrapper in result around the data source's current
      // connection string; CMConnectionStringDestroy is its matching teardown.
      CMConnectionStringConstruct(result, GetDataSource(self).ConnectionString);
      return result;
   }

   public static unsafe void CMConnectionStringDestroy(CMConnectionString* self)
   {
      zs((CMObject*)self);
   }

   public static unsafe void DataSourceSetConnectionString(CMDataSource* self, sbyte* text)
   {
      // Sets the connection string from native text through the data source's own method, not
      // through a wrapper.
      GetDataSource(self).SetConnectionString(new string(text));
   }

   public static unsafe CMSource* DataSourceGetCDSCSource(CMDataSource* self, CMSource* result)
   {
      // The returned source wrapper is torn down with CMSourceDestroy, which passes it to adk.
      CMSourceConstruct(result, GetDataSource(self).CDSCSource);
      return result;
   }

   public static unsafe void CMSourceDestroy(CMSource* self)
   {
      adk((SourceRoot*)self);
   }

   public static unsafe void DataSourceClose(CMDataSource* self)
   {
      GetDataSource(self).Close();
   }

   public static unsafe void CMRowsetDestroy(CMRowset* self)
   {
      zs((CMObject*)self);
   }

   public static unsafe void CMDocumentDestroy(CMDocument* self)
   {
      acs((DocumentRoot*)self);
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMRowset* CMRowsetConstruct(CMRowset* self, SPSSMR.Data.IRowset rowset)
   {
      // Wraps the managed rowset interface in a new Rowset before handing it to zp.
      zp((CMObject*)self, (object)NewRowset(rowset));
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe DocumentRoot* DocumentRootConstruct(DocumentRoot* self, MDMLib.Document target)
   {
      // GCHandle.Alloc uses the default Normal handle type, which keeps target alive until the
      // handle is freed.
      System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc((object)target);
      System.IntPtr pointer = (System.IntPtr)handle;
      *(int*)self = pointer.ToInt32();
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe SourceRoot* SourceRootConstruct(SourceRoot* self, CDSCLib.Source target)
   {
      // Same handle scheme as DocumentRootConstruct, for a CDSCLib.Source.
      System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc((object)target);
      System.IntPtr pointer = (System.IntPtr)handle;
      *(int*)self = pointer.ToInt32();
      return self;
   }

   public static unsafe int CMObjectEquals(CMObject* self, CMObject* other)
   {
      // ahn already gives 1 for equal and 0 otherwise, and that is passed on to native callers.
      bool equal = ahn(self, other) == 1;
      return equal ? 1 : 0;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMStringCollection* CMStringCollectionConstruct(CMStringCollection* self, System.Collections.Specialized.StringCollection collection)
   {
      // The collection is passed to zp as a plain object; GetStringCollectionObject casts it back.
      zp((CMObject*)self, (object)collection);
      return self;
   }

   public static unsafe System.Collections.Specialized.StringCollection GetStringCollectionObject(CMStringCollection* self)
   {
      object target = ach((ObjectRoot*)self);
      return (System.Collections.Specialized.StringCollection)target;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMDataSources* CMDataSourcesConstruct(CMDataSources* self)
   {
      zp((CMObject*)self);
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CMDataSources* CMDataSourcesConstruct(CMDataSources* self, SPSSMR.Data.Transformations.DataSources dataSources)
   {
      // Stores the managed DataSources object through zp, the same way as the other wrappers.
      zp((CMObject*)self, (object)dataSources);
      return self;
   }

   public static unsafe SPSSMR.Data.Transformations.DataSources GetDataSourcesObject(CMDataSources* self)
   {
      object target = ach((ObjectRoot*)self);
      return (SPSSMR.Data.Transformations.DataSources)target;
   }

   public static unsafe SPSSMR.Data.Transformations.DataSources GetDataSources(CMDataSources* self)
   {
      SPSSMR.Data.Transformations.DataSources dataSources = GetDataSourcesObject(self);
      return dataSources;
   }

   public static unsafe SPSSMR.Data.Transformations.DataSources SetDataSources(CMDataSources* self, SPSSMR.Data.Transformations.DataSources dataSources)
   {
      // The handle is retargeted first, then the object is read back through it, so the return
      // value is what the wrapper now holds.
      RootAssign((ObjectRoot*)self, (object)dataSources);
      SPSSMR.Data.Transformations.DataSources current = GetDataSourcesObject(self);
      return current;
   }

   public static unsafe SPSSMR.Data.Transformations.Job GetJobObject(CMJob* self)
   {
      object target = ach((ObjectRoot*)self);
      return (SPSSMR.Data.Transformations.Job)target;
   }

   public static unsafe SPSSMR.Data.Transformations.Job GetJob(CMJob* self)
   {
      SPSSMR.Data.Transformations.Job job = GetJobObject(self);
      return job;
   }

   public static unsafe CMJob* SetJob(CMJob* self, SPSSMR.Data.Transformations.Job job)
   {
      // Unlike SetDataSources, this returns the wrapper itself rather than the stored object.
      RootAssign((ObjectRoot*)self, (object)job);
      return self;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public static unsafe CTransformationsWrapInit* CTransformationsWrapInitConstruct(CTransformationsWrapInit* self)
   {
      return self;
   }

   public static unsafe void CTransformationsWrapInitDestroy(CTransformationsWrapInit* self)
   {
   }

   public static unsafe int DataSourcesCount(CMDataSources* self)
   {
      // The count comes straight from the managed collection on each call.
      int count = GetDataSources(self).Count;
      return count;
   }

   public static unsafe CMDataSource* DataSourcesItem(CMDataSources* self, CMDataSource* result, int index)
   {
      // The index is boxed because the DataSources indexer used here takes an object key; the item
      // is wrapped into result as a new data source wrapper.
      object key = index;
      CMDataSourceConstruct(result, GetDataSources(self)[key]);
      return result;
   }

   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   public static unsafe bool JobIsParsed(CMJob* self)
   {
      // Reads the job's IsParsed flag; the return is marshalled as a single byte for native
      // callers.
      bool parsed = GetJob(self).IsParsed;
      return parsed;
   }

   public static unsafe CMDataSources* JobOutputDataSources(CMJob* self, CMDataSources* result)
   {
      // Wraps the job's output data sources in a new wrapper built in result.
      CMDataSourcesConstruct(result, GetJob(self).OutputDataSources);
      return result;
   }

   public static unsafe void CMStringCollectionDestroy(CMStringCollection* self)
   {
      zs((CMObject*)self);
   }

   public static unsafe ObjectRoot* RootAssign(ObjectRoot* self, object target)
   {
      // Rebuilds the GCHandle from the int stored at offset 0 and changes its target, so no new
      // handle is allocated and the wrapper keeps the same handle value while the old target is no
      // longer held through it.
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)self);
      handle.Target = target;
      return self;
   }

   public static unsafe System.Collections.Specialized.StringCollection GetStringCollection(CMStringCollection* self)
   {
      System.Collections.Specialized.StringCollection collection = GetStringCollectionObject(self);
      return collection;
   }

}
