internal partial class Module1
{
    // Vectors: first, last, end of storage. Frees the block and leaves the vector empty.
    private static unsafe void FreeVector(void* v)
    {
        // Reads the vector as three consecutive pointers. The size given to delete is the capacity
        // in bytes (end of storage minus first), not the used length.
        byte** p = (byte**)v;
        if (p[0] != null)
        {
            delete(p[0], (ulong)(p[2] - p[0]));
        }
        // Nulling all three pointers makes first, last and end equal. A later FreeVector or
        // GrowVector then sees an empty vector with zero capacity, not the freed block.
        p[0] = p[1] = p[2] = null;
    }

    // Moves the elements into a block for newCapacity elements of size bytes; never shrinks.
    private static unsafe void GrowVector(void* v, ulong newCapacity, ulong size)
    {
        byte** p = (byte**)v;
        // Capacity is counted in bytes. For example, 10 ints of size 4 need 40 bytes, so a vector
        // whose end is 32 bytes past first gets a new 40-byte block.
        ulong bytes = newCapacity * size;
        // Returns with nothing changed when the current byte capacity already holds the request. A
        // smaller newCapacity therefore never shrinks or moves the storage.
        if (bytes <= (ulong)(p[2] - p[0]))
        {
            return;
        }
        byte* block = AllocateByteCount(null, bytes);
        // The used length must be read before FreeVector runs, because FreeVector nulls all three
        // pointers.
        ulong used = (ulong)(p[1] - p[0]);
        // Only the live bytes are copied. The old block is still valid here because it is freed on
        // the next step.
        MoveBytes((sbyte*)block, (sbyte*)p[0], used);
        FreeVector(v);
        // Last keeps the same byte offset from first as before the move. End marks the full
        // requested capacity.
        p[0] = block;
        p[1] = block + used;
        p[2] = block + bytes;
    }

    // The capacity that holds newSize elements: the same if it does, else half as much again at the least.
    private static unsafe ulong NextCapacity(void* v, ulong newSize, ulong size, ulong max)
    {
        // The length check comes before any arithmetic, so the capacity computed below never
        // exceeds max.
        if (newSize > max)
        {
            ThrowVectorTooLong();
        }
        byte** p = (byte**)v;
        // Current capacity in elements: the byte span divided by the element size.
        ulong cap = (ulong)(p[2] - p[0]) / size;
        if (newSize <= cap)
        {
            return cap;
        }
        // Grows by half, so a capacity of 10 becomes 15. Comparing with max - cap / 2 detects
        // passing max without first computing cap + cap / 2, which could overflow; past that point
        // max is used.
        ulong grown = cap > max - cap / 2 ? max : cap + cap / 2;
        // When the half step still falls short, the request itself is used. Capacity 0 gives grown
        // 0, so pushing onto an empty vector asks for exactly 1.
        return grown < newSize ? newSize : grown;
    }

    /// <summary>
    /// The typed wrappers below only bind an element size to GrowVector or FreeVector: 1 for bytes,
    /// 4 for ints and uints, and 24 for sub_match entries.
    /// </summary>
    internal static unsafe void Tidy(std.vector_byte* self) => FreeVector(self);
    internal static unsafe void Reallocate(std.vector_byte* self, ulong newCapacity) => GrowVector(self, newCapacity, 1);
    /// <summary>
    /// Copies last - first bytes with memmove, so the source and destination ranges may overlap.
    /// </summary>
    internal static unsafe void CopyByteRange(sbyte* first, sbyte* last, byte* dest) => MoveBytes((sbyte*)dest, first, (ulong)(last - first));

    internal static unsafe void PushBack(std.vector_int* self, int* val)
    {
        // The value is copied before Reallocate because val may point into this vector. Growing
        // frees the old block, and val would then point into freed memory.
        int v = *val;
        ulong size = (ulong)((int*)self->_Mylast - (int*)self->_Myfirst);
        // When there is room, NextCapacity returns the current capacity and GrowVector returns
        // early, so nothing moves. Otherwise the storage grows by half.
        Reallocate(self, NextCapacity(self, size + 1, 4, MaxIntVectorCount(self)));
        *(int*)self->_Mylast = v;
        self->_Mylast = (int*)self->_Mylast + 1;
    }

    internal static unsafe void Reallocate(std.vector_int* self, ulong newCapacity) => GrowVector(self, newCapacity, 4);
    internal static unsafe void Tidy(std.vector_int* self) => FreeVector(self);
    internal static unsafe void Tidy(std.vector_sub_match* self) => FreeVector(self);
    internal static unsafe void Reallocate(std.vector_sub_match* self, ulong newCapacity) => GrowVector(self, newCapacity, 24);
    internal static unsafe void Tidy(std.vector_char* self) => FreeVector(self);
    internal static unsafe void Tidy(std.vector_grp* self) => FreeVector(self);
    internal static unsafe void Tidy(std.vector_loop_vals* self) => FreeVector(self);
    internal static unsafe void Tidy(std.vector_uint* self) => FreeVector(self);

    internal static unsafe void Resize(std.vector_uint* self, ulong newSize, uint* val)
    {
        // Copied first for the same reason as in PushBack: growth can free the block that val
        // points into.
        uint v = *val;
        GrowVector(self, NextCapacity(self, newSize, 4, MaxUintVectorCount(self)), 4);
        // Only the slots from the old last up to newSize receive the value. When newSize is below
        // the current size, the loop does not run and the next step just moves last back, which
        // cuts the vector.
        for (uint* p = (uint*)self->_Mylast; p < (uint*)self->_Myfirst + newSize; p++)
        {
            *p = v;
        }
        self->_Mylast = (uint*)self->_Myfirst + newSize;
    }

    // A bit iterator: the word pointer, then the bit offset in it.
    internal static unsafe void AdvanceBitIterator(std.bit_iterator_base* self, long off)
    {
        // The bit offset sits in the second 8 bytes. Adding off and splitting with >> 5 and & 31
        // moves whole 32-bit words: offset 30 plus 5 is 35, so the pointer moves one word and the
        // offset becomes 3. Offset 2 minus 5 is -3, so the pointer moves back one word and the
        // offset becomes 29.
        long bit = *((long*)self + 1) + off;
        *(uint**)self += bit >> 5;
        *((long*)self + 1) = bit & 31;
    }

    internal static unsafe void DeleteOwned(ulong owned) => delete((void*)owned, 0);

    // A match of 24 bytes: first, last, matched; ordered by the text from first to last.
    internal static unsafe bool IsLess(std.sub_match* left, std.sub_match* right)
    {
        // Each match is read as a begin pointer at offset 0 and an end pointer at offset 8. A
        // length is end minus begin.
        byte* l = *(byte**)left;
        byte* r = *(byte**)right;
        long ln = *((long*)left + 1) - (long)l, rn = *((long*)right + 1) - (long)r;
        // Compares bytes as unsigned values up to the shorter length, and the first byte that
        // differs decides.
        for (long i = 0; i < ln && i < rn; i++)
        {
            if (l[i] != r[i])
            {
                return l[i] < r[i];
            }
        }
        // When one text is a prefix of the other, the shorter text is less: ab is less than abc.
        // Two equal texts return false in both directions.
        return ln < rn;
    }

    /// <summary>
    /// Equality rests only on the first 8 bytes of each value.
    /// </summary>
    internal static unsafe bool IsEqualTu(std.tu* left, std.tu* right) => *(long*)left == *(long*)right;

    internal static unsafe int* FindIntTrivial(int* first, int* last, int val)
    {
        // Returns last when no element equals val, and returns first for an empty range.
        while (first != last && *first != val)
        {
            first++;
        }
        return first;
    }

    // Holders of one block at their start.
    private static unsafe void FreeHeld(void* self)
    {
        // The field is cleared before the delete, so the holder never keeps a freed address. A
        // holder that is already null is left as it is.
        void* p = *(void**)self;
        *(void**)self = null;
        if (p != null)
        {
            delete(p, 0);
        }
    }

    internal static unsafe void Destroy(ByteSpan* self) => FreeHeld(self);
    internal static unsafe void Destroy(ArenaSlot* self) => FreeHeld(self);
    internal static unsafe void Destroy(AlignmentInfo* self) => FreeHeld(self);
    internal static unsafe void Destroy(AllocationInfo* self) => FreeHeld(self);
    internal static unsafe void Destroy(ChunkInfo* self) => FreeHeld(self);

    // Ordered maps, kinds 1..5: string pair, int and string, int key, string key, string key.
    // All nodes start left, parent, right, color, isnil, the value at +32.
    private static unsafe long InitHead(std.tree_node1* h)
    {
        // The head is the sentinel of an empty tree. Its three links point at itself, and _Isnil
        // set to 1 is what every loop below stops on.
        h->_Left = h->_Parent = h->_Right = h;
        h->_Color = 1;
        h->_Isnil = 1;
        return (long)h;
    }

    private static unsafe void* NewNode(void* node, long head)
    {
        std.tree_node1* n = (std.tree_node1*)node;
        // A fresh node points all three links at the head. A node without children therefore
        // already has nil links before CopyNodes sets them.
        n->_Left = n->_Parent = n->_Right = (void*)head;
        n->_Color = 0;
        n->_Isnil = 0;
        return (byte*)n + 32;
    }

    private static unsafe void ConstructStringCopy(std.@string* self, std.@string* source)
    {
        // Puts the destination into a valid empty state (size 0, reserve 15, a zero terminator)
        // before CopyFrom reads it. The node memory holds no string until this point.
        self->_Mysize = 0;
        self->_Myres = 15;
        self->_Buf[0] = 0;
        CopyFrom(self, source);
    }

    internal static unsafe long AllocateHeadNode(std.node_allocator1* al) => InitHead(AllocateNodes1(al, 1));
    internal static unsafe long AllocateHeadNode(std.node_allocator2* al) => InitHead((std.tree_node1*)AllocateNodes2(al, 1));
    internal static unsafe long AllocateHeadNode(std.node_allocator3* al) => InitHead((std.tree_node1*)AllocateNodes3(al, 1));
    internal static unsafe long AllocateHeadNode(std.node_allocator4* al) => InitHead((std.tree_node1*)AllocateNodes4(al, 1));
    internal static unsafe long AllocateHeadNode(std.node_allocator5* al) => InitHead((std.tree_node1*)AllocateNodes5(al, 1));

    internal static unsafe std.tree_node1* AllocateNode(std.node_allocator1* al, long head, std.tree_value1* val)
    {
        std.tree_node1* n = AllocateNodes1(al, 1);
        ConstructPair((std.tree_value1*)NewNode(n, head), val);
        return n;
    }

    internal static unsafe std.tree_node2* AllocateNode(std.node_allocator2* al, long head, std.tree_value2* val)
    {
        std.tree_node2* n = AllocateNodes2(al, 1);
        ConstructPair((std.tree_value2*)NewNode(n, head), val);
        return n;
    }

    internal static unsafe std.tree_node3* AllocateNode(std.node_allocator3* al, long head, std.tree_value3* val)
    {
        std.tree_node3* n = AllocateNodes3(al, 1);
        // The value of kind 3 is 24 bytes with no strings, so it is copied as raw bytes.
        MoveBytes((sbyte*)NewNode(n, head), (sbyte*)val, 24);
        return n;
    }

    internal static unsafe std.tree_node4* AllocateNode(std.node_allocator4* al, long head, std.tree_value4* val)
    {
        std.tree_node4* n = AllocateNodes4(al, 1);
        std.@string* v = (std.@string*)NewNode(n, head);
        ConstructStringCopy(v, (std.@string*)val);
        *(long*)(v + 1) = *(long*)((std.@string*)val + 1);
        return n;
    }

    internal static unsafe std.tree_node5* AllocateNode(std.node_allocator5* al, long head, std.tree_value5* val)
    {
        std.tree_node5* n = AllocateNodes5(al, 1);
        std.@string* v = (std.@string*)NewNode(n, head);
        ConstructStringCopy(v, (std.@string*)val);
        // The 16 bytes after the string are copied as plain bits. ConstructEmptyValue sets the
        // same 16 bytes to zero.
        MoveBytes((sbyte*)(v + 1), (sbyte*)((std.@string*)val + 1), 16);
        return n;
    }

    internal static unsafe void ConstructPair(std.tree_value1* self, std.tree_value1* source)
    {
        ConstructStringCopy((std.@string*)self, (std.@string*)source);
        ConstructStringCopy((std.@string*)self + 1, (std.@string*)source + 1);
    }

    internal static unsafe void ConstructPair(std.tree_value2* self, std.tree_value2* source)
    {
        *(int*)self = *(int*)source;
        // The string of this kind sits 8 bytes into the value, after the int key. FreeNode uses
        // the matching offset 40 from the start of the node.
        ConstructStringCopy((std.@string*)((byte*)self + 8), (std.@string*)((byte*)source + 8));
    }

    internal static unsafe void ConstructEmptyValue(std.tree_value5* self, uint unused)
    {
        std.@string* v = (std.@string*)self;
        v->_Mysize = 0;
        v->_Myres = 15;
        v->_Buf[0] = 0;
        *(long*)(v + 1) = 0;
        *((long*)(v + 1) + 1) = 0;
    }

    // Frees a node of a kind, with the strings of its value unless it is the head.
    private static unsafe void FreeNode(int kind, std.tree_node1* n)
    {
        std.@string* v = (std.@string*)((byte*)n + (kind == 2 ? 40 : 32));
        // The head never had a value constructed, so its _Isnil flag skips the release. Kind 3
        // holds no strings, and kind 1 holds two adjacent strings.
        if (n->_Isnil == 0 && kind != 3)
        {
            ReleaseStorage(v);
            if (kind == 1)
            {
                ReleaseStorage(v + 1);
            }
        }
        switch (kind)
        {
            case 1: DeallocateTreeNode1(null, n); break;
            case 2: DeallocateTreeNode2(null, (std.tree_node2*)n); break;
            case 3: DeallocateTreeNode3(null, (std.tree_node3*)n); break;
            case 4: DeallocateTreeNode4(null, (std.tree_node4*)n); break;
            default: DeallocateTreeNode5(null, (std.tree_node5*)n); break;
        }
    }

    private static unsafe std.tree_node1* CloneNode(int kind, std.tree_node1* head, std.tree_node1* source)
    {
        void* v = (byte*)source + 32;
        switch (kind)
        {
            case 1: return AllocateNode(null, (long)head, (std.tree_value1*)v);
            case 2: return (std.tree_node1*)AllocateNode(null, (long)head, (std.tree_value2*)v);
            case 3: return (std.tree_node1*)AllocateNode(null, (long)head, (std.tree_value3*)v);
            case 4: return (std.tree_node1*)AllocateNode(null, (long)head, (std.tree_value4*)v);
            default: return (std.tree_node1*)AllocateNode(null, (long)head, (std.tree_value5*)v);
        }
    }

    private static unsafe void EraseNodes(int kind, std.tree_node1* n)
    {
        while (n->_Isnil == 0)
        {
            // Recurses only into the right subtree and loops down the left one. The recursion
            // depth therefore follows right-child chains, not the node count.
            EraseNodes(kind, (std.tree_node1*)n->_Right);
            // The left link is read before FreeNode releases the node that holds it.
            std.tree_node1* left = (std.tree_node1*)n->_Left;
            FreeNode(kind, n);
            n = left;
        }
    }

    private static unsafe void ClearTree(int kind, void* tree)
    {
        std.tree_node1* head = *(std.tree_node1**)tree;
        if (head != null)
        {
            // Erasing starts at the root, which the head holds in _Parent. In an empty tree the
            // root is the head itself, so the loop stops at once.
            EraseNodes(kind, (std.tree_node1*)head->_Parent);
            head->_Left = head->_Parent = head->_Right = head;
        }
        *((ulong*)tree + 1) = 0;
    }

    private static unsafe void DestroyTree(int kind, void* tree)
    {
        ClearTree(kind, tree);
        if (*(std.tree_node1**)tree != null)
        {
            // The head is freed last. Its _Isnil flag keeps FreeNode from touching any strings,
            // and the field is then nulled so a repeat call finds no head.
            FreeNode(kind, *(std.tree_node1**)tree);
            *(void**)tree = null;
        }
    }

    private static unsafe std.tree_node1* CopyNodes(int kind, std.tree_node1* source, std.tree_node1* head)
    {
        // Nil children of the source map to this tree's head, so the copied leaves link to the new
        // sentinel.
        if (source->_Isnil != 0)
        {
            return head;
        }
        std.tree_node1* n = CloneNode(kind, head, source);
        n->_Color = source->_Color;
        // Copies in preorder. Each real child gets n as its parent, while the root's parent is set
        // by CopyTree. The copied colors keep the source's balance, so no rebalancing is needed.
        n->_Left = CopyNodes(kind, (std.tree_node1*)source->_Left, head);
        n->_Right = CopyNodes(kind, (std.tree_node1*)source->_Right, head);
        if (n->_Left != head)
        {
            ((std.tree_node1*)n->_Left)->_Parent = n;
        }
        if (n->_Right != head)
        {
            ((std.tree_node1*)n->_Right)->_Parent = n;
        }
        return n;
    }

    // Copies the nodes of right under the (empty) head of tree.
    private static unsafe void CopyTree(int kind, void* tree, void* right)
    {
        std.tree_node1* head = *(std.tree_node1**)tree;
        // An empty source makes root the head itself. The two loops below then stop at once and
        // the head links back to itself.
        std.tree_node1* root = CopyNodes(kind, (std.tree_node1*)(*(std.tree_node1**)right)->_Parent, head);
        std.tree_node1* l = root, r = root;
        // The leftmost and rightmost nodes are found by walking the copy. Right's head links
        // cannot be reused because they point into the other tree.
        while (((std.tree_node1*)l->_Left)->_Isnil == 0)
        {
            l = (std.tree_node1*)l->_Left;
        }
        while (((std.tree_node1*)r->_Right)->_Isnil == 0)
        {
            r = (std.tree_node1*)r->_Right;
        }
        head->_Parent = root;
        root->_Parent = head;
        head->_Left = l;
        head->_Right = r;
        *((ulong*)tree + 1) = *((ulong*)right + 1);
    }

    /// <summary>
    /// Kinds 1, 4 and 5 compare string keys through IsStringLessThan. Kinds 2 and 3 compare the int
    /// at the start of the key.
    /// </summary>
    private static unsafe bool KeyLess(bool text, void* l, void* r) => text ? IsStringLessThan((std.@string*)l, (std.@string*)r) : *(int*)l < *(int*)r;

    // The node holding key, or the head when none does.
    private static unsafe long FindNode(void* tree, void* key, bool text)
    {
        std.tree_node1* head = *(std.tree_node1**)tree;
        std.tree_node1* best = head;
        std.tree_node1* n = (std.tree_node1*)head->_Parent;
        // A lower-bound descent: best ends as the first node whose key is not less than key. With
        // keys 3, 5 and 8 and key 6, best becomes 8.
        while (n->_Isnil == 0)
        {
            if (KeyLess(text, (byte*)n + 32, key))
            {
                n = (std.tree_node1*)n->_Right;
            }
            else
            {
                best = n;
                n = (std.tree_node1*)n->_Left;
            }
        }
        // An exact match also needs key not less than best. For key 6 and best 8, 6 < 8, so the
        // head is returned; for key 5, the node holding 5 is returned.
        return (long)(best == head || KeyLess(text, key, (byte*)best + 32) ? head : best);
    }

    internal static unsafe void ClearTree(std.tree1* self) => ClearTree(1, self);
    internal static unsafe void ClearTree(std.tree2* self) => ClearTree(2, self);
    internal static unsafe void ClearTree(std.tree3* self) => ClearTree(3, self);
    internal static unsafe void ClearTree(std.tree4* self) => ClearTree(4, self);
    internal static unsafe void ClearTree(std.tree5* self) => ClearTree(5, self);
    internal static unsafe void CopyTree(std.tree1* self, std.tree1* right) => CopyTree(1, self, right);
    internal static unsafe void CopyTree(std.tree2* self, std.tree2* right) => CopyTree(2, self, right);
    internal static unsafe void CopyTree(std.tree3* self, std.tree3* right) => CopyTree(3, self, right);
    internal static unsafe void CopyTree(std.tree4* self, std.tree4* right) => CopyTree(4, self, right);
    internal static unsafe void CopyTree(std.tree5* self, std.tree5* right) => CopyTree(5, self, right);
    internal static unsafe long FindNode(std.tree1* self, std.@string* key) => FindNode(self, key, true);
    internal static unsafe long FindNode(std.tree2* self, int* key) => FindNode(self, key, false);
    internal static unsafe long FindNode(std.tree3* self, int* key) => FindNode(self, key, false);
    internal static unsafe long FindNode(std.tree4* self, std.@string* key) => FindNode(self, key, true);
    internal static unsafe long FindNode(std.tree5* self, std.@string* key) => FindNode(self, key, true);
    /// <summary>
    /// The allocator argument is unused. DestroyTree clears every node and then frees the head.
    /// </summary>
    internal static unsafe void EraseHead(std.tree_val1* self, std.node_allocator1* al) => DestroyTree(1, self);
    internal static unsafe void EraseHead(std.tree_val2* self, std.node_allocator2* al) => DestroyTree(2, self);
    internal static unsafe void EraseHead(std.tree_val3* self, std.node_allocator3* al) => DestroyTree(3, self);
    internal static unsafe void EraseHead(std.tree_val4* self, std.node_allocator4* al) => DestroyTree(4, self);
    internal static unsafe void EraseHead(std.tree_val5* self, std.node_allocator5* al) => DestroyTree(5, self);
}
