/*
 * Drives Module1's helpers for MSVC-layout std containers by setting their fields (_Myfirst,
 * _Mylast, _Myend, tree links) directly and reading them back through raw offsets. Byte, int, uint
 * and sub_match vectors are grown, filled, searched and released. Bit iterators are moved across
 * word boundaries, and sub_match ranges are compared. Two maps are built by hand node by node: one
 * from string to string and one from int to string. They are then copied, and the tests check that
 * each copy has its own strings and the same tree shape, so it stays usable after the source is
 * destroyed.
 */
using System;
using Xunit;

public unsafe class ContainersTests
{
    /// <summary>
    /// Starts an empty std::string whose capacity is 15, the small buffer, and appends one byte per
    /// char, so longer text moves to the heap; only the low byte of each char is kept.
    /// </summary>
    static std.@string NewString(string s)
    {
        std.@string d = default;
        d._Myres = 15;
        foreach (char c in s)
        {
            Module1.PushBack(&d, (sbyte)c);
        }
        return d;
    }

    [Fact]
    public void ByteBufferGrowsKeepingItsBytes()
    {
        std.vector_byte b = default;
        std.vector_byte* p = &b;
        // After reserving 3, the test copies three bytes into the new storage and sets _Mylast by
        // hand, giving size 3. Growing the capacity to exactly 5000 keeps those bytes, as the
        // reads at indexes 1 and 2 show.
        Module1.ReserveCapacity(p, 3);
        byte* src = stackalloc byte[] { 1, 2, 3 };
        b._Mylast = Module1.CopyBytesAndAdvance((sbyte*)src, (sbyte*)src + 3, (byte*)b._Myfirst, null);
        Module1.ReserveCapacity(p, 5000);
        Assert.Equal(5000, (byte*)b._Myend - (byte*)b._Myfirst);
        Assert.Equal(3, (byte*)b._Mylast - (byte*)b._Myfirst);
        Assert.Equal(2, *Module1.GetDataAt(p, 1));
        Assert.Equal(3, *Module1.GetDataAt(p, 2));
        // A request for 2^63 bytes is past the maximum size, so the reserve throws
        // InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Module1.ReserveCapacity(p, 1ul << 63));
        Module1.ShrinkToFit(p);
        Assert.True(b._Myfirst == null && b._Mylast == null && b._Myend == null);
        // The test reserves fresh storage of 8 bytes, then frees it through a one-word holder that
        // points at the vector; afterward _Myfirst is null.
        Module1.ReserveCapacity(p, 8);
        std.vector_byte* holder = p;
        Module1.FreeIfAllocated((std.rp*)&holder);
        Assert.True(b._Myfirst == null);
    }

    [Fact]
    public void IntVectorAddsFindsAndGrows()
    {
        std.vector_int v = default;
        std.vector_int* p = &v;
        // A hundred appends from empty force the storage to regrow. Reserving 1000 then sets the
        // capacity to exactly 1000 and keeps all 100 values in order.
        for (int i = 0; i < 100; i++)
        {
            Module1.PushBackInt(p, &i);
        }
        Module1.ReserveIntVector(p, 1000);
        Assert.Equal(1000, (int*)v._Myend - (int*)v._Myfirst);
        Assert.Equal(100, (int*)v._Mylast - (int*)v._Myfirst);
        for (int i = 0; i < 100; i++)
        {
            Assert.Equal(i, *Module1.GetIntAtIndex(p, (ulong)i));
        }
        int* first = (int*)v._Myfirst, last = (int*)v._Mylast;
        int x = 42;
        // FindIntValue returns the address of the first match, so 42 is at first + 42. When
        // nothing matches, as with 100, which was never added, it returns last.
        Assert.True(Module1.FindIntValue(first, last, &x) == first + 42);
        x = 100;
        Assert.True(Module1.FindIntValue(first, last, &x) == last);
        // One more than MaxIntVectorCount is too large, so the reserve throws.
        Assert.Throws<InvalidOperationException>(() => Module1.ReserveIntVector(p, Module1.MaxIntVectorCount(p) + 1));
        // Release frees the storage and nulls the pointers, so the next push starts from zero
        // capacity.
        Module1.ReleaseIntVector(p);
        Assert.True(v._Myfirst == null && v._Mylast == null);
        // Adding its own element while full: the value is read before the storage moves.
        int seven = 7;
        Module1.PushBackInt(p, &seven);
        Module1.PushBackInt(p, (int*)v._Myfirst);
        Assert.Equal(7, *Module1.GetIntAtIndex(p, 1));
        std.vector_int* owner = p;
        // The holder is one word pointing at the vector; releasing through it frees the storage.
        Module1.ReleaseIntVectorHolder((std.vector_int_holder*)&owner);
        Assert.True(v._Myfirst == null);
    }

    [Fact]
    public void OtherVectorsAndIterators()
    {
        // A sub_match element is 24 bytes, so 10 of them take 240. The test writes the first word
        // of element 0 and moves _Mylast 24 bytes on to count one element, and the reserve must
        // carry that word over.
        std.vector_sub_match t = default;
        Module1.ReserveSubMatchVector(&t, 1);
        *(long*)Module1.GetSubMatchAt(&t, 0) = 0x1234;
        t._Mylast = (byte*)t._Myfirst + 24;
        Module1.ReserveSubMatchVector(&t, 10);
        Assert.Equal(240, (byte*)t._Myend - (byte*)t._Myfirst);
        Assert.Equal(0x1234, *(long*)Module1.GetSubMatchAt(&t, 0));
        Module1.ReleaseSubMatchVector(&t);
        Assert.True(t._Myfirst == null);

        std.vector_uint w = default;
        std.vector_uint* wp = &w;
        uint* fill = stackalloc uint[] { 7, 1 };
        // Growing to 40 fills with 7. Shrinking to 2 keeps two 7s and ignores the fill value.
        // Growing to 4 appends two 1s, so index 1 holds 7 and index 3 holds 1.
        Module1.ResizeUintVector(wp, 40, fill);
        Module1.ResizeUintVector(wp, 2, fill + 1);
        Module1.ResizeUintVector(wp, 4, fill + 1);
        Assert.Equal(4, (uint*)w._Mylast - (uint*)w._Myfirst);
        Assert.Equal(7u, *Module1.GetUintAtIndex(wp, 1));
        Assert.Equal(1u, *Module1.GetUintAtIndex(wp, 3));
        Assert.Throws<InvalidOperationException>(() => Module1.ResizeUintVector(wp, Module1.MaxUintVectorCount(wp) + 1, fill));
        Module1.ReleaseUintVector(wp);
        Assert.True(w._Myfirst == null);

        uint* words = stackalloc uint[4];
        // A bit iterator is a word pointer plus a bit offset from 0 to 31. Word 1, bit 30 is
        // absolute bit 62; adding 5 gives bit 67, which is word 2, bit 3. Subtracting 36 gives bit
        // 31, which is word 0, bit 31.
        long* it = stackalloc long[] { (long)(words + 1), 30 };
        Module1.OffsetBitIterator((std.bit_iterator*)it, 5);
        Assert.True(it[0] == (long)(words + 2) && it[1] == 3);
        Module1.OffsetBitIterator((std.bit_iterator*)it, -36);
        Assert.True(it[0] == (long)words && it[1] == 31);

        sbyte* s = stackalloc sbyte[] { (sbyte)'a', (sbyte)'b', (sbyte)'c', (sbyte)'d' };
        // Each triple of words is a sub_match: start, end and a matched flag of 1. m covers "abc",
        // m+3 covers "b" and m+6 covers "ab".
        long* m = stackalloc long[] { (long)s, (long)(s + 3), 1, (long)(s + 1), (long)(s + 2), 1, (long)s, (long)(s + 2), 1 };
        Assert.True(Module1.IsLessSubMatch((std.sub_match*)m, (std.sub_match*)(m + 3)));    // "abc" < "b"
        Assert.False(Module1.IsLessSubMatch((std.sub_match*)(m + 3), (std.sub_match*)m));
        Assert.True(Module1.IsLessSubMatch((std.sub_match*)(m + 6), (std.sub_match*)m));    // "ab" < "abc"
        Assert.False(Module1.IsLessSubMatch((std.sub_match*)m, (std.sub_match*)m));
        // m and m+6 share their first word, s, and count as equal even though their ends differ;
        // m+3 starts at s+1.
        Assert.True(Module1.IsNotEqualTu((std.tu*)m, (std.tu*)(m + 3)));
        Assert.False(Module1.IsNotEqualTu((std.tu*)m, (std.tu*)(m + 6)));

        // A 16-byte block is held in one word; ReleaseByteSpan frees it and sets that word to
        // null.
        void* held = Module1.@new(16);
        Module1.ReleaseByteSpan((std.aos*)&held);
        Assert.True(held == null);
    }

    [Fact]
    public void StringMapFindsLongKeyAndCopyOwnsItsStrings()
    {
        std.tree1 src, dst;
        Module1.AllocateHead1(&src);
        Module1.AllocateHead1(&dst);
        std.tree_node1* head = (std.tree_node1*)src._Myhead;
        // An empty tree's head is its own parent and left link, and _Isnil 1 marks it as the
        // sentinel.
        Assert.True(head->_Parent == head && head->_Left == head && head->_Isnil == 1);
        std.@string* pair = stackalloc std.@string[2];
        pair[0] = NewString("a key longer than fifteen");
        pair[1] = NewString("its value, also long enough");
        // The pair's strings are released as soon as the node is built, so the searches below work
        // only on what the node itself holds.
        std.tree_node1* n = Module1.AllocateTreeNode1(&src, (std.tree_value1*)pair);
        Module1.ReleaseStorage(pair);
        Module1.ReleaseStorage(pair + 1);
        // Linking head's parent (the root), left (the smallest) and right (the largest) all to n
        // makes a one-node tree. Color 1 is black, as a root must be.
        head->_Parent = head->_Left = head->_Right = n;
        n->_Color = 1;
        src._Mysize = 1;
        // other differs only in its last char, so the search has to compare whole heap-held keys.
        // A miss returns the head, which is the end iterator.
        std.@string key = NewString("a key longer than fifteen"), other = NewString("a key longer than fifteeN");
        long it;
        Assert.Equal((long)n, *(long*)Module1.FindInTree1(&src, (std.tree_iterator1*)&it, &key));
        Assert.Equal((long)head, *(long*)Module1.FindInTree1(&src, (std.tree_iterator1*)&it, &other));

        // The copy's key and value have their own text buffers, which the != checks show, so
        // destroying src afterward leaves dst's strings readable.
        Module1.AssignTree1((std.map1*)&dst, (std.map1*)&src);
        long found = *(long*)Module1.FindInTree1(&dst, (std.tree_iterator1*)&it, &key);
        // The key string starts 32 bytes into a node, after the three links and the color and nil
        // bytes. The value string follows 32 bytes later, the size of one std::string.
        std.@string* v = (std.@string*)(found + 32);
        Assert.True(Module1.GetStringText(v) != Module1.GetStringText((std.@string*)((byte*)n + 32)));
        Assert.True(Module1.GetStringText(v + 1) != Module1.GetStringText((std.@string*)((byte*)n + 64)));
        Module1.DestroyTree1((std.map1*)&src);
        Assert.Equal(1ul, dst._Mysize);
        Assert.True(((std.tree_node1*)dst._Myhead)->_Left == (void*)found);
        Assert.Equal("a key longer than fifteen", Module1.ToManagedString(v));
        Assert.Equal("its value, also long enough", Module1.ToManagedString(v + 1));
        Module1.TidyTree1(&dst);
    }

    [Fact]
    public void IntMapCopiesEveryNode()
    {
        std.tree2 src, dst;
        Module1.AllocateHead2(&src);
        Module1.AllocateHead2(&dst);
        std.tree_node2* head = (std.tree_node2*)src._Myhead;
        std.tree_node2** nodes = stackalloc std.tree_node2*[3];
        std.@string* pair = stackalloc std.@string[2];
        for (int i = 0; i < 3; i++)
        {
            *(int*)pair = 10 * (i + 1);
            *(std.@string*)((byte*)pair + 8) = NewString("value number " + i + " past the buffer");
            nodes[i] = Module1.AllocateTreeNode2(&src, (std.tree_value2*)pair);
            Module1.ReleaseStorage((std.@string*)((byte*)pair + 8));
        }
        // Builds a balanced tree by hand: 20 at the root, 10 on its left and 30 on its right. The
        // head's left and right point at the smallest and largest nodes.
        head->_Parent = nodes[1];
        head->_Left = nodes[0];
        head->_Right = nodes[2];
        nodes[1]->_Left = nodes[0];
        nodes[1]->_Right = nodes[2];
        nodes[0]->_Parent = nodes[2]->_Parent = nodes[1];
        src._Mysize = 3;

        // The copy must keep the shape. The loop checks that 10, 20 and 30 sit at head's left,
        // parent and right, and that the root's parent is the head.
        Module1.AssignTreeValue2(&dst, &src);
        Module1.DestroyTree2((std.map2*)&src);
        std.tree_node2* h = (std.tree_node2*)dst._Myhead;
        Assert.Equal(3ul, dst._Mysize);
        long it;
        for (int i = 0; i < 3; i++)
        {
            int key = 10 * (i + 1);
            std.tree_node2* f = *(std.tree_node2**)Module1.FindInTree2(&dst, (std.tree_iterator2*)&it, &key);
            // The int key sits 32 bytes into the node; the string starts at 40, after the 4-byte
            // key padded to 8.
            Assert.True(f != h && *(int*)((byte*)f + 32) == key);
            Assert.Equal("value number " + i + " past the buffer", Module1.ToManagedString((std.@string*)((byte*)f + 40)));
            Assert.True(f == (i == 0 ? h->_Left : i == 1 ? h->_Parent : h->_Right));
            Assert.True(f->_Parent == (i == 1 ? h : h->_Parent));
            // 15, 25 and 35 are absent, so each search returns the head.
            key += 5;
            Assert.True(*(std.tree_node2**)Module1.FindInTree2(&dst, (std.tree_iterator2*)&it, &key) == h);
        }
        Module1.TidyTree2(&dst);
    }
}
