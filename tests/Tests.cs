// The tests: a console program for the 32-bit Mono (see README) that runs each Test* method
// and prints "N passed, N failed" last, exiting 1 when one fails.
using System;
using System.Reflection;
using System.Text;
using boost.detail.function;
using static Module1;
using op = boost.detail.function.functor_manager_operation_type;

/// <summary>
/// Each Test* method takes no arguments and fails by throwing; Main finds them by reflection, so a
/// new test needs only the name prefix and a static, non-public declaration.
/// </summary>
internal static unsafe class Tests
{
    static int Main()
    {
        int passed = 0, failed = 0;
        // Static | NonPublic also returns Main, Eq, Set and the other helpers, which the prefix
        // check skips; tests compare nal before and after, so no test relies on another's
        // leftovers.
        foreach (MethodInfo m in typeof(Tests).GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
        {
            if (!m.Name.StartsWith("Test"))
                continue;
            // Invoke wraps whatever a test throws in TargetInvocationException, so InnerException
            // carries Eq's "expected …, got …" text.
            try { m.Invoke(null, null); passed++; }
            catch (TargetInvocationException e) { failed++; Console.WriteLine("FAIL " + m.Name + ": " + e.InnerException.Message); }
        }
        Console.WriteLine(passed + " passed, " + failed + " failed");
        return failed == 0 ? 0 : 1;
    }

    static void Eq(object want, object got)
    {
        // Equals on boxed values also compares types, so Eq(3u, x) passes only for a uint x, and
        // Eq(3, x) only for an int.
        if (!Equals(want, got))
            throw new Exception("expected " + want + ", got " + got);
    }

    // assigns text to the std::string at s
    static void Set(void* s, string text)
    {
        // The std::string's size is the UTF-8 byte count, so "déjà" stores 6 bytes, not 4.
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        // bxa copies the bytes into its own @new buffer, so nothing points into the array once the
        // fixed block ends.
        fixed (byte* p = bytes)
            bxa((std.ap*)s, (sbyte*)p, (uint)bytes.Length);
    }

    static std.ap* Str(string text)
    {
        // @new zeroes the 28 bytes, so the text pointer is null before Set and bxa's bxu call
        // frees nothing.
        std.ap* s = (std.ap*)@new(28u);
        Set(s, text);
        return s;
    }

    static string Text(void* s) => ctb((std.ap*)s);

    // --- std::string and ranges
    static void TestCtbTurnsLineFeedsIntoCrLfUnlessTextHasCr()
    {
        Eq("a\r\nb\r\nc", ctb(Str("a\nb\nc")));
        Eq("x\r\ny", ctb(Str("x\r\ny")));
        // Even empty text gets a one-byte heap buffer from bxa; ctb must still give "".
        Eq("", ctb(Str("")));
    }

    static void TestCtbKeepsLongUtf8TextWholeAndBxuEmptiesIt()
    {
        // The text has two 2-byte characters and runs past fifteen bytes, so ctb must decode the
        // whole stored size as UTF-8.
        std.ap* s = Str("déjà vu: longer than fifteen bytes");
        Eq("déjà vu: longer than fifteen bytes", ctb(s));
        bxu(s);
        Eq(0u, bxo(s));
    }

    static void TestCkeFreesEachStringOfARange()
    {
        byte* range = (byte*)@new(56u);
        Set(range, "one");
        Set(range + 28, "two");
        // nal is read after both Set calls, so the expected drop of two is exactly the two text
        // buffers cke frees.
        int live = nal;
        cke((std.ap*)range, (std.ap*)(range + 56), null);
        Eq(live - 2, nal);
        // The second string's size is reset too, so cke went on up to, but not past, range + 56.
        Eq(0u, bxo((std.ap*)(range + 28)));
    }

    static void TestCkfCopiesIntsIntoAnOverlappingRange()
    {
        // ckf copies a[0..3] onto a[1..4]; only a copy from the back yields 1,1,2,3,4, and the
        // returned end is a + 1 + 4 = a + 5.
        int* a = stackalloc int[] { 1, 2, 3, 4, 5 };
        Eq((IntPtr)(a + 5), (IntPtr)ckf(a, a + 4, a + 1));
        ckg(a, a + 5, null);
        Eq("1,1,2,3,4", string.Join(",", a[0], a[1], a[2], a[3], a[4]));
    }

    static void TestComGivesTheTaskItsHolderKeeps()
    {
        GrtThreadedTask* task = (GrtThreadedTask*)@new(4u);
        Eq((IntPtr)task, (IntPtr)com((boost.jx*)&task));
        Eq(7, ctc(7));
    }

    // --- vector<bec::MenuItem>
    static bec.MenuItem* Item(string caption)
    {
        // Only the caption at +0 is set; the rest stays zero, so the sub-item vector at +120 is
        // empty.
        bec.MenuItem* item = (bec.MenuItem*)@new(136u);
        Set(item, caption);
        return item;
    }

    static void Drop(bec.MenuItem* item)
    {
        // eax frees the strings and sub-items but not the 136-byte item itself.
        eax(item);
        delete(item);
    }

    static void TestCowAppendsGrowsByHalfAndWalks()
    {
        int live = nal;
        std.js* v = (std.js*)@new(16u);
        bec.MenuItem* open = Item("Open"), save = Item("Save");
        cow(v, open);
        Eq(1u, cpr(v));
        cow(v, save);
        // The vector's own first element is the value while capacity must grow from 2 to 3 (2 plus
        // half of 2), so cow must read the source safely even when storage moves.
        cow(v, *(bec.MenuItem**)v);
        Eq(3u, cpt(v));
        Eq(3u, cpr(v));
        string all = "";
        int it, end;
        // A vector iterator here is one pointer, so plain ints serve as begin and end.
        cox(v, (std.pw*)&it);
        coy(v, (std.pw*)&end);
        for (; cph((std.ps*)&it, (std.ps*)&end); cpg((std.pw*)&it))
            all += Text(cpf((std.pw*)&it)) + ",";
        Eq("Open,Save,Open,", all);
        Drop(open);
        Drop(save);
        eaw(v);
        delete(v);
        // Returning to the starting nal shows both items, the three copies inside the vector and
        // its storage were all freed.
        Eq(live, nal);
    }

    static void TestSubItemsSurviveGrowthAndCqoCopiesIndependently()
    {
        bec.MenuItem* file = Item("File");
        cow((std.js*)((byte*)file + 120), Item("Recent"));
        std.js* v = (std.js*)@new(16u);
        cow(v, file);
        // This append makes the vector grow; cpq moves items bit for bit, so the copy's sub-item
        // vector still reads "Recent".
        cow(v, Item("Edit"));
        bec.MenuItem* first = *(bec.MenuItem**)v;
        Eq("Recent", Text(*(std.ap**)((byte*)first + 120)));
        // Copying first[0] over first[1] returns one item past the destination: first + 2.
        Eq((IntPtr)(first + 2), (IntPtr)cqo(first, first + 1, first + 1));
        Set(first, "X");
        Set(*(std.ap**)((byte*)first + 120), "Y");
        // Changing the source afterwards leaves the copy's caption and sub-item alone, so the copy
        // owns its own strings and sub-vector.
        Eq("File", Text(first + 1));
        Eq("Recent", Text(*(std.ap**)((byte*)(first + 1) + 120)));
    }

    static void TestCpkPastMaxSizeRaisesCpwError()
    {
        std.js* v = (std.js*)@new(16u);
        cow(v, Item("a"));
        // Only the message thrown by cpw makes this pass; any other outcome reaches the "no error"
        // throw.
        try { cpk(v, cpu(v)); }
        catch (InvalidOperationException e) { Eq("vector<T> too long", e.Message); return; }
        throw new Exception("no error");
    }

    // --- vector<bec::ToolbarItem>, vector<bec::NodeId>
    static void TestToolbarWalkSizeAndCotTidy()
    {
        // Hand-built vector layout: first, last, end at +0, +4, +8; three 128-byte ToolbarItems
        // fill 384 bytes, captions at +8, +136, +264.
        int* v = (int*)@new(16u);
        byte* items = (byte*)@new(384u);
        v[0] = (int)items;
        v[1] = v[2] = (int)(items + 384);
        Set(items + 8, "New");
        Set(items + 136, "Open");
        Set(items + 264, "Save");
        // 384 / 128 = 3 items.
        Eq(3u, cqu((std.pt*)v));
        string all = "";
        int it, end;
        cqs((std.pt*)v, (std.qc*)&it);
        cqt((std.pt*)v, (std.qc*)&end);
        for (; cqx((std.qc*)&it, (std.qc*)&end); cqw((std.qc*)&it))
            all += Text((byte*)cqv((std.qc*)&it) + 8) + ",";
        Eq("New,Open,Save,", all);
        int live = nal;
        cot((std.pt*)v);
        // Four frees: three caption buffers and the 384-byte block; the other string slots are
        // null, which delete skips without counting.
        Eq(live - 4, nal);
        Eq("0,0,0", string.Join(",", v[0], v[1], v[2]));
        // A second cot on the zeroed vector frees nothing.
        cot((std.pt*)v);
        Eq(live - 4, nal);
    }

    static void TestCorFreesEachNodeIdAndZeroes()
    {
        int* v = (int*)@new(16u);
        int* ids = (int*)@new(8u);
        // Each NodeId is one pointer to its ints, so two ids fit in 8 bytes.
        ids[0] = (int)@new(8u);
        ids[1] = (int)@new(4u);
        v[0] = (int)ids;
        v[1] = v[2] = (int)(ids + 2);
        int live = nal;
        cor((std.ao*)v);
        // Three frees: both int blocks and the id array; v itself stays.
        Eq(live - 3, nal);
        Eq("0,0,0", string.Join(",", v[0], v[1], v[2]));
    }

    // --- std::list, tree node and pair
    static void TestListInsertWalksBothWaysAndCkjFreesText()
    {
        std.jw* list = (std.jw*)@new(8u);
        clq(list);
        int head = *(int*)list, at;
        // Inserting before the head appends "b"; at receives the new node, and inserting before it
        // puts "a" first.
        ckl(list, (std.li*)&at, *(std.aw*)&head, Str("b"));
        ckl(list, (std.li*)&at, *(std.aw*)&at, Str("a"));
        Eq(2, *(int*)((byte*)list + 4));
        string forward = "", back = "";
        // cmm runs in the condition, so each check first steps forward; the walk ends back at the
        // head, which holds no string.
        for (int it = head; cmm((std.aw*)&it) != null && it != head;)
            forward += Text((byte*)it + 8);
        for (int it = head; cmp((std.ax*)&it) != null && it != head;)
            back += Text(cmn((std.ax*)&it));
        Eq("ab", forward);
        Eq("ba", back);
        // at is the "a" node; ckj is expected to free its text and zero the size.
        ckj(null, (std.lk._Node*)at);
        Eq(0u, bxo((std.ap*)(at + 8)));
    }

    static void TestClfLinksANewNodeToTheHead()
    {
        byte* tree = (byte*)@new(16u);
        *(int*)(tree + 4) = (int)tree;
        std.nh._Node* node = clf((std.ni*)tree);
        Eq((int)tree, *cih(node));
        Eq((int)tree, *cii(node));
        Eq((int)tree, *cij(node));
        // One OR checks that both the colour and is-nil bytes are zero.
        Eq(0, *cif(node) | *cig(node));
    }

    static void TestPairCopyIsIndependentAndCktFreesIt()
    {
        byte* src = (byte*)@new(40u), dest = (byte*)@new(40u);
        *(int*)(src + 8) = 7;
        Set(src + 12, "value");
        cls(null, (std.nd*)dest, (std.nd*)src);
        // The copy must own its text: dest keeps "value" and the int at +8.
        Set(src + 12, "changed");
        Eq(7, *(int*)(dest + 8));
        Eq("value", Text(dest + 12));
        int live = nal;
        ckt(null, (std.nd*)dest);
        // ckt frees only the string buffer; dest's 40-byte block stays.
        Eq(live - 1, nal);
    }

    // --- boost smart pointers
    static void TestSharedPtrFreesObjectAtLastOwnerOnly()
    {
        // Four 8-byte shared_ptr slots (object, count block) at +0, +8, +16, +24.
        byte* p = (byte*)@new(32u);
        buq((boost.me*)p, @new(4u));
        int live = nal;
        coj((boost.jg*)(p + 8), (boost.jg*)p);
        cop((boost.at*)(p + 16), (boost.at*)(p + 8));
        cqb((boost.jg*)(p + 24), (boost.at*)(p + 16), default);
        cmi((boost.me*)p);
        coi((boost.jg*)(p + 8));
        cov((boost.jg*)(p + 16), 0u);
        // nal unchanged means the slot at +24 still owns the object.
        Eq(live, nal);
        cmi((boost.me*)(p + 24));
        // The last owner frees the 4-byte object and the 12-byte count block.
        Eq(live - 2, nal);
        byte* empty = (byte*)@new(16u);
        cnx((boost.me*)(empty + 8), (boost.me*)empty);
        cmi((boost.me*)(empty + 8));
        // live - 2 plus the 16-byte block gives live - 1, so copying and releasing a null count
        // freed nothing.
        Eq(live - 1, nal);
    }

    static void TestCkrReleasesTheListNodesOwner()
    {
        boost.me* owner = (boost.me*)@new(8u);
        buq(owner, @new(4u));
        byte* node = (byte*)@new(16u);
        // The node holds a shared_ptr at +8; after cmi(owner) it is the last owner, so ckr frees
        // object and count block.
        cnl(null, (boost.me*)(node + 8), owner);
        cmi(owner);
        int live = nal;
        ckr(null, (std.ms._Node*)node);
        Eq(live - 2, nal);
    }

    static void TestCokDropsLastWeakHold()
    {
        boost.me* owner = (boost.me*)@new(8u);
        buq(owner, @new(4u));
        boost.signals2.connection* c = (boost.signals2.connection*)@new(8u);
        // bvd raises the weak count to 2, so releasing the owner frees only the object; cok's drop
        // frees the count block.
        bvd(c, owner);
        int live = nal;
        cmi(owner);
        Eq(live - 1, nal);
        cok(c, 0u);
        Eq(live - 2, nal);
    }

    static void TestCacAddsOneReference()
    {
        int* container = (int*)@new(4u);
        *container = 1;
        int a, x = (int)container;
        // The count at the container's +0 goes from 1 to 2; a null container is copied as 0 with
        // no increment.
        cac((boost.exception_detail.kb*)&a, (boost.exception_detail.kb*)&x);
        Eq(2, *container);
        x = 0;
        cac((boost.exception_detail.kb*)&a, (boost.exception_detail.kb*)&x);
        Eq(0, a);
    }

    // --- boost::function
    static string got;
    static int calls;
    static void Got(std.ap* s) => got = ctb(s);
    static void Call() => calls++;

    /// <summary>
    /// The table pointer takes +0, so the 12-byte functor buffer starts at +4.
    /// </summary>
    static function_buffer* Buf(void* f) => (function_buffer*)((byte*)f + 4);

    static void TestFunctionInvokesClonesAndChecksType()
    {
        byte* f = (byte*)@new(16u), g = (byte*)@new(16u), q = (byte*)@new(12u);
        bqf((boost.function_base*)f);
        Eq(true, cta((boost.function_base*)f));
        std.aq fn;
        *(delegate*<std.ap*, void>*)&fn = &Got;
        clk((boost.kp*)f, fn, 0);
        Eq(false, cta((boost.function_base*)f));
        void** table = *(void***)f;
        var invoke = (delegate*<function_buffer*, std.ap*, void>)table[1];
        var manage = (delegate*<function_buffer*, function_buffer*, op, boost.mpl.ci, void>)table[0];
        invoke(Buf(f), Str("hello"));
        Eq("hello", got);
        // The manager copies only the buffer, so g's table pointer is set by hand.
        manage(Buf(f), Buf(g), op.clone_functor_tag, default);
        *(void***)g = table;
        // Destroying f's functor leaves g working, so clone copied rather than shared.
        manage(Buf(f), Buf(f), op.destroy_functor_tag, default);
        invoke(Buf(g), Str("again"));
        Eq("again", got);
        manage(Buf(g), (function_buffer*)q, op.get_functor_type_tag, default);
        // With std.aq's type handle in q, check answers with the address of g's buffer.
        manage(Buf(g), (function_buffer*)q, op.check_functor_type_tag, default);
        Eq((int)Buf(g), *(int*)q);
        // crv's get writes boost.be*'s handle, which the std.aq manager's check answers with 0.
        crv(Buf(g), (function_buffer*)q, op.get_functor_type_tag, default);
        manage(Buf(g), (function_buffer*)q, op.check_functor_type_tag, default);
        Eq(0, *(int*)q);
    }

    static void TestFunctionPointerManagerMovesAndCsiCalls()
    {
        byte* a = (byte*)@new(12u), b = (byte*)@new(12u);
        *(delegate*<void>*)a = &Call;
        // Move copies the function pointer to b and zeroes a.
        crv((function_buffer*)a, (function_buffer*)b, op.move_functor_tag, default);
        Eq(0, *(int*)a);
        int before = calls;
        csi((function_buffer*)b);
        Eq(before + 1, calls);
        crk(null, *(boost.be**)b);
        crv((function_buffer*)b, (function_buffer*)b, op.destroy_functor_tag, default);
        Eq(0, *(int*)b);
    }
}
